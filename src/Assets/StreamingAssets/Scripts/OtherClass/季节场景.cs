/*
 * Loads every resource for one season from Resources, using the season name as the folder; each
 * property is set once in the constructor and read-only afterwards. Resources.Load returns null
 * for a path with no matching asset, so a missing file leaves its property null.
 */
using UnityEngine;

//从Resources下一个季节的文件夹加载场景资源
public class 季节场景 : 场景接口
{
	public Sprite 背景颜色 { get; private set; }
	public AudioClip 背景音乐 { get; private set; }
	public GameObject 波浪P { get; private set; }
	
	public Sprite 波纹图片_全 { get; private set; }
	public Sprite 波纹图片_左上 { get; private set; }
	public Sprite 波纹图片_右上 { get; private set; }
	public Sprite 波纹图片_左转右 { get; private set; }
	public Sprite 波纹图片_右转左 { get; private set; }
	public Sprite 波纹图片_下 { get; private set; }
	
	public Sprite 独立装饰_针松 { get; private set; }
	public Sprite 独立装饰_松树 { get; private set; }
	public Sprite 独立装饰_三角树 { get; private set; }
	public Sprite 独立装饰_灌木 { get; private set; }
	public Sprite 独立装饰_花丛2 { get; private set; }
	public Sprite 独立装饰_花丛3 { get; private set; }
	
	public Sprite 附加装饰_小白花 { get; private set; }
	
	public 季节场景(string 季节)
	{
		// For 春天 this loads 春天/背景颜色; every path follows this folder/name form.
		背景颜色 = Resources.Load<Sprite>(季节 + "/背景颜色");
		背景音乐 = Resources.Load<AudioClip>(季节 + "/背景音乐");
		波浪P = Resources.Load<GameObject>(季节 + "/波浪");
		
		波纹图片_全 = Resources.Load<Sprite>(季节 + "/波纹_全");
		波纹图片_左上 = Resources.Load<Sprite>(季节 + "/波纹_左上");
		波纹图片_右上 = Resources.Load<Sprite>(季节 + "/波纹_右上");
		波纹图片_左转右 = Resources.Load<Sprite>(季节 + "/波纹_左转右");
		波纹图片_右转左 = Resources.Load<Sprite>(季节 + "/波纹_右转左");
		波纹图片_下 = Resources.Load<Sprite>(季节 + "/波纹_下");
		
		// Decoration files drop the 独立装饰_ prefix, so their paths differ from the property names.
		独立装饰_针松 = Resources.Load<Sprite>(季节 + "/针松");
		独立装饰_松树 = Resources.Load<Sprite>(季节 + "/松树");
		独立装饰_三角树 = Resources.Load<Sprite>(季节 + "/三角树");
		独立装饰_灌木 = Resources.Load<Sprite>(季节 + "/灌木");
		独立装饰_花丛2 = Resources.Load<Sprite>(季节 + "/花丛2");
		独立装饰_花丛3 = Resources.Load<Sprite>(季节 + "/花丛3");
		
		附加装饰_小白花 = Resources.Load<Sprite>(季节 + "/小白花");
	}
}
