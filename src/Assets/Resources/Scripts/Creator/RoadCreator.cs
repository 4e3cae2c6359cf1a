/*
 * Grows the road upward as a random zigzag, one cell per row, recording each cell in
 * TempData.RoadMap and placing its ripple and decorations. Awake resets the map; Start lays the
 * first cell and nearby props, then adds cells until the camera's top edge is covered. 最后X, 最后Y
 * and 最后方向 track the last cell so each new one continues from it.
 */
using System.Collections.Generic;
using UnityEngine;

//道路创建者
public class RoadCreator : MonoBehaviour
{
	public static RoadCreator Instance;
	public GameObject 道路P;
	public GameObject 波纹P;
	
	private int 最后X = ConfigData.MapStartIndex;
	private int 最后Y = 0;
	private int 最后方向 = 0;
	
	void Awake()
	{
		Instance = this;
		TempData.RoadMap = new List<RoadObj>();
	}
	void Start()
	{
		//起点：主角脚下的路、旁边的指示牌和附近的无土墩树
		方法_创建道路对象(最后X, 最后Y);
		方法_创建波纹对象((int)Enums.方向类别.全, 最后X, 最后Y);
		装饰Creator.Instance.创建特别装饰物(最后X - 1, 0, (int)Enums.特别装饰物类别.指示牌);
		装饰Creator.Instance.创建无土墩树(最后X + 2, 0, true);
		装饰Creator.Instance.创建无土墩树(最后X - 2, 1, true);
		装饰Creator.Instance.创建无土墩树(最后X + 3, 1, true);
		//铺满摄影机看得到的道路
		Camera 摄影机 = Camera.main;
		while (RoadCore.GetRoadPoint(最后X, 最后Y).y < 摄影机.transform.position.y + 摄影机.orthographicSize)
		{
			方法_创建下一格道路();
		}
	}
	//从最后一格随机向左上或右上走一步（与主角同样的规则），不出地图
	public void 方法_创建下一格道路()
	{
		// Integer Random.Range excludes its maximum, hence the +1 so 右上 can be drawn.
		int 方向 = Random.Range((int)Enums.方向类别.左上, (int)Enums.方向类别.右上 + 1);
		int x = 方法_获取下一格X(方向);
		if (x < 0 || x >= ConfigData.MapWidth)
		{
			方向 = 3 - 方向;
			x = 方法_获取下一格X(方向);
		}
		int 波纹方向 = 方向;
		if (最后方向 == (int)Enums.方向类别.左上 && 方向 == (int)Enums.方向类别.右上)
		{
			波纹方向 = (int)Enums.方向类别.左转右;
		}
		else if (最后方向 == (int)Enums.方向类别.右上 && 方向 == (int)Enums.方向类别.左上)
		{
			波纹方向 = (int)Enums.方向类别.右转左;
		}
		最后X = x;
		最后Y++;
		最后方向 = 方向;
		方法_创建道路对象(最后X, 最后Y);
		方法_创建波纹对象(波纹方向, 最后X, 最后Y);
		装饰Creator.Instance.创建随机位置独立装饰物(最后X, 最后Y);
		装饰Creator.Instance.创建随机位置附加装饰物(最后X, 最后Y);
	}
	private int 方法_获取下一格X(int 方向)
	{
		// Odd rows sit half a cell right, so from an even row up-left is x-1 and up-right x; from
		// an odd row up-left is x and up-right x+1, e.g. (3,0) up-right is (3,1).
		if (最后Y % 2 == 0)
		{
			return 方向 == (int)Enums.方向类别.左上 ? 最后X - 1 : 最后X;
		}
		return 方向 == (int)Enums.方向类别.右上 ? 最后X + 1 : 最后X;
	}
	public void 方法_创建道路对象(int x, int y)
	{
		GameObject 道路 = Instantiate(道路P, RoadCore.GetRoadPoint(x, y), transform.rotation) as GameObject;
		// Lower rows draw over higher ones.
		道路.GetComponent<SpriteRenderer>().sortingOrder = - y;
		RoadObj road = new RoadObj();
		road.RowIndex = y;
		road.ColumnIndex = x;
		road.道路类别 = (int)Enums.道路类别.普通;
		TempData.RoadMap.Add(road);
	}
	public void 方法_创建波纹对象(int 方向, int x, int y)
	{
		GameObject 波纹 = Instantiate(波纹P, RoadCore.GetRoadPoint(x, y), transform.rotation) as GameObject;
		波纹.GetComponent<波纹Core>().设置波纹图片(方向);
	}
}
