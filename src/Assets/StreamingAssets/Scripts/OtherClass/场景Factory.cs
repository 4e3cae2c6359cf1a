/*
 * Picks one of three seasons at random and loads its scene resources.
 */
using UnityEngine;

//场景工厂：随机选择一个季节的场景
public class 场景Factory
{
	private static string[] 季节 = { "春天", "秋天", "冬天" };
	
	public static void 选择场景()
	{
		TempData.场景资源 = new 季节场景(季节[Random.Range(0, 季节.Length)]);
	}
}
