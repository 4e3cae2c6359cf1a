/*
 * Holds the game's shared mutable state as static fields: game state, health bar, drain level,
 * sound and language switches, score, scene resources, road map and ad bookkeeping.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class TempData
{
	public static int 游戏状态 = (int)Enums.游戏状态.空闲;
	
	public static bool 布尔_重新开始 = false;
	
	public static float 血条长度 = 500;
	public static float 每次掉血 = 1.5f;
	public static int 每次加血 = 25;
	
	public static int 掉血等级 = 1;
	public static float 掉血等级倍数 = 0.1f;
	public static int 最大掉血等级 = 20;
	public static int 掉血等级每次升级分数 = 20;
	
	public static bool 播放声音开关 = true;
	
	
	public static bool 中文模式 = false;
    
    public static 场景接口 场景资源;
	public static int 当前得分 = 0;
    public static int 死亡次数 = 0;
	public static List<RoadObj> RoadMap = null;
	
	public static DateTime 上一次播放广告时间 = DateTime.Now;
	public static int 上一次播放广告死亡次数 = 0;


    //渠道包处理
    public static bool 横版游戏 = true;    //横版，竖版游戏标志
    public static bool 已加载过广告 = false;   //已加载过广告标志
    public static bool 显示载过广告 = false;   //是否已显示过广告

    public static int 是否屏蔽广告 = 0; //0表示未确定 -1表示显示广告 1表示屏蔽广告

	/// <summary>
	/// Resets only the health bar, drain level and drain per frame; score and the other fields keep
	/// their values.
	/// </summary>
	public static void InitTempData()
	{
		血条长度 = 500;
		掉血等级 = 1;
		每次掉血 = 1.5f;
		
	}
}
