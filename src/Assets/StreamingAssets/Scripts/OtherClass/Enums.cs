/*
 * Enums for directions, game states, decoration kinds and road kinds. Code casts these to int, so
 * the values must match the switch cases that compare them.
 */
using UnityEngine;

public class Enums
{
	//摆放方向
	public enum 方向类别
    {
		左上 = 1,
		右上 = 2,
		左转右 = 3,
		右转左 = 4,
		下 = 5,
		全 = 6
	}
	
	public enum 游戏状态
    {
		空闲 = 0, //初始什么也不干的状态
		准备开始 = 1, //决定是否第一次点击屏幕
		进行中 = 2, //首次点击屏幕后
		暂停 = 3,
		结束 = 4
	}
	
	#region 装饰物相关
	
	// 特殊装饰物
	public enum 特别装饰物类别
	{
		指示牌 = 1
	}
	
	// 独立装饰物
	public enum 独立装饰物类别
    {
		针松树 = 1,
		松树 = 2,
		三角树 = 3,
		桃树 = 4,
		灌木 = 5,
		花丛2 = 6,
		花丛3 = 7
	}
	
	// 道路类别，普通，跳格
	public enum 道路类别
    {
		普通 = 0,
		跳格 = 1
	}
	
	// 附加装饰物
	public enum 附加装饰物类别
    {
		小白花 = 1
	}
	
	#endregion
	
	
}
