/*
 * Maps road grid cells and row centres to world positions, where rows sit half a road height
 * apart.
 */
using UnityEngine;

//道路格坐标
public class RoadCore
{
	//第y行第x格道路的世界坐标：奇数行右移半格
	public static Vector3 GetRoadPoint(int x, int y)
	{
		float px = x * ConfigData.RoadWidth;
		// Odd rows shift half a road width right, so x=2, y=3 lands at 2.5 road widths across and
		// 1.5 road heights up.
		if (y % 2 == 1)
		{
			px += ConfigData.RoadWidth / 2f;
		}
		return new Vector3(px, y * ConfigData.RoadHeight / 2f);
	}
	//第y行地图宽度中间的坐标
	public static Vector3 获取中心位置坐标(int y)
	{
		return new Vector3(ConfigData.MapWidth * ConfigData.RoadWidth / 2f, y * ConfigData.RoadHeight / 2f);
	}
}
