/*
 * Lists what one season supplies: background, music, wave prefab, six ripple shapes, six
 * standalone decorations and one attached decoration.
 */
using UnityEngine;

//一个季节的场景资源
public interface 场景接口
{
	Sprite 背景颜色 { get; }
	AudioClip 背景音乐 { get; }
	GameObject 波浪P { get; }
	
	Sprite 波纹图片_全 { get; }
	Sprite 波纹图片_左上 { get; }
	Sprite 波纹图片_右上 { get; }
	Sprite 波纹图片_左转右 { get; }
	Sprite 波纹图片_右转左 { get; }
	Sprite 波纹图片_下 { get; }
	
	Sprite 独立装饰_针松 { get; }
	Sprite 独立装饰_松树 { get; }
	Sprite 独立装饰_三角树 { get; }
	Sprite 独立装饰_灌木 { get; }
	Sprite 独立装饰_花丛2 { get; }
	Sprite 独立装饰_花丛3 { get; }
	
	Sprite 附加装饰_小白花 { get; }
}
