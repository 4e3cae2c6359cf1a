/*
 * Spawns scenery around the road: three stacked wave backdrops at start, then trees, bushes,
 * flower clumps, signposts, small flowers and a tombstone on request. Start copies sprites and the
 * wave prefab from TempData.场景资源. Positions come from RoadCore.GetRoadPoint grid cells plus
 * per-sprite offsets. Independent and special decorations also ask RoadCreator for a road tile and
 * a ripple at the same cell. Their sortingOrder is -y, so rows further up draw behind rows below.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

//road背景创建者
public class 装饰Creator : MonoBehaviour
{
	/// <summary>
	/// Awake sets this, and other scripts reach the creator through it.
	/// </summary>
	public static 装饰Creator Instance;
	public GameObject 波浪P;
	public GameObject 独立装饰物P;
	public GameObject 附加装饰物P;
	public GameObject 墓碑P;
	
	public Sprite 独立装饰_针松;
	public Sprite 独立装饰_松树;
	public Sprite 独立装饰_三角树;
	public Sprite 独立装饰_桃树;
	public Sprite 独立装饰_灌木;
	public Sprite 独立装饰_花丛2;
	public Sprite 独立装饰_花丛3;
	
	public Sprite 特别装饰_指示牌;
	
	public Sprite 附加装饰_小白花;
	
	/// <summary>
	/// This field and 波浪创建标记 form a pending wave request. When the flag is true, 判断并创建波浪 spawns one
	/// wave at this row and clears the flag.
	/// </summary>
	public int 波浪RowIndex;
	public bool 波浪创建标记;
	
	void Start()
	{
		独立装饰_针松 = TempData.场景资源.独立装饰_针松;
		独立装饰_松树 = TempData.场景资源.独立装饰_松树;
		独立装饰_三角树 = TempData.场景资源.独立装饰_三角树;
		独立装饰_灌木 = TempData.场景资源.独立装饰_灌木;
		独立装饰_花丛2 = TempData.场景资源.独立装饰_花丛2;
		独立装饰_花丛3 = TempData.场景资源.独立装饰_花丛3;
		附加装饰_小白花 = TempData.场景资源.附加装饰_小白花;
		
		// This must be assigned before the 创建波浪 calls below, which instantiate it.
		波浪P = TempData.场景资源.波浪P;
		// Rows 0, 1 and 2 stack three waves at y offsets 0, 11.24 and 22.48 above road row 0.
		创建波浪(0);
		创建波浪(1);
		创建波浪(2);
	}
	void Awake()
	{
		Instance = this;
	}
	
	public void 判断并创建波浪()
	{
		// The flag is consumed on use, so repeated calls between two requests create only one
		// wave.
		if(波浪创建标记)
		{
			创建波浪(波浪RowIndex);
			波浪创建标记 = false;
		}
	}
	
	private void 创建波浪(int index)
	{
		// Each wave is anchored at the centre of road row 0 and raised by index × 波浪的高度. For
		// example, index 3 adds 33.72. The two-argument Vector3 sets z to 0.
		Vector3 pos = RoadCore.获取中心位置坐标(0);
		pos = new Vector3(pos.x, pos.y + ConfigData.波浪的高度 * index);		
		GameObject Wave = Instantiate(波浪P, pos, transform.rotation) as GameObject;	
		Wave.GetComponent<波浪Core>().RowIndex = index;
	}
	
	public void 创建随机位置独立装饰物(int x, int y)
	{
		// There is a one-in-ten chance, since the value is 0..9.
		int onRand = UnityEngine.Random.Range(0, 10);
		if(onRand == 0)
		{
			int col = 0;
			// The column goes on the opposite half from x, at least two columns away. With
			// MapWidth 8, x = 2 gives 4..7 and x = 5 gives 0..2, because the integer upper bound
			// is excluded.
			if(x < ConfigData.MapWidth / 2)
				col = UnityEngine.Random.Range(x + 2, ConfigData.MapWidth);
			else
				col = UnityEngine.Random.Range(0, x - 2);
			创建独立装饰物(col, y, -1);
		}
	}
	public void 创建独立装饰物(int x, int y, int type = -1)
	{
		int 波纹方向 = (int)Enums.方向类别.全;		
		Sprite sp = null;		
		// A negative type picks a random value from 1 to 7, which covers every 独立装饰物类别 value.
		if(type < 0) type = UnityEngine.Random.Range(1, 8);   //随机创建装饰物物
		Vector3 pos = RoadCore.GetRoadPoint(x, y);
		switch(type)
		{
			case (int)Enums.独立装饰物类别.针松树:
				pos.y = pos.y + 1.17f;
				sp = 独立装饰_针松;
				break;
			case (int)Enums.独立装饰物类别.松树:
				pos.y = pos.y + 1.15f;
				sp = 独立装饰_松树;
				break;
			case (int)Enums.独立装饰物类别.三角树:
				pos.y = pos.y + 1.16f;
				sp = 独立装饰_三角树;
				break;
			case (int)Enums.独立装饰物类别.桃树:
				pos.y = pos.y + 1.17f;
				sp = 独立装饰_针松;
				break;
			case (int)Enums.独立装饰物类别.灌木:
				pos.y = pos.y + 0.7f;
				sp = 独立装饰_灌木;
				break;
			case (int)Enums.独立装饰物类别.花丛2:
				pos.x = pos.x + 0.06f;
				pos.y = pos.y + 0.84f;
				sp = 独立装饰_花丛2;
				break;
			case (int)Enums.独立装饰物类别.花丛3:
				pos.x = pos.x + 0.06f;
				pos.y = pos.y + 0.84f;
				sp = 独立装饰_花丛3;
				break;
			// An unmatched type leaves sp null and pos unshifted, but the road, ripple and object
			// are still created.
			default:
				break;
		}
		// The decoration claims its cell: a plain road tile and a full-direction ripple are
		// created at (x, y) before the sprite object.
		RoadCreator.Instance.方法_创建道路对象(x, y);//创建一个普通路
		RoadCreator.Instance.方法_创建波纹对象(波纹方向, x, y);//创建波纹
		GameObject decorationObj = Instantiate(独立装饰物P, pos, transform.rotation) as GameObject;
		SpriteRenderer spriteRenderer = decorationObj.GetComponent<SpriteRenderer>();
		spriteRenderer.sprite = sp;
		// The negated row puts higher rows behind lower ones. For example, y = 12 gives order -12.
		spriteRenderer.sortingOrder = - y;
		// 装饰Core uses this row to move the sprite to the Before layer once the actor reaches it,
		// and to destroy it after the actor passes y + 20.
		decorationObj.GetComponent<装饰Core>().装饰物Y = y;
	}
	public void 创建特别装饰物(int x, int y, int type = -1)
	{
		int 波纹方向 = (int)Enums.方向类别.全;		
		Sprite sp = null;		
		if(type < 0) type = UnityEngine.Random.Range(1, 6);   //随机创建装饰物物
		Vector3 pos = RoadCore.GetRoadPoint(x, y);
		switch(type)
		{
			case (int)Enums.特别装饰物类别.指示牌:
				pos.y = pos.y + 1.14f;
				sp = 特别装饰_指示牌;
				// The signpost's ripple uses the 左转右 direction instead of 全.
				波纹方向 = (int)Enums.方向类别.左转右;
				break;
			default:
				break;
		}
		RoadCreator.Instance.方法_创建道路对象(x, y);//创建一个普通路
		RoadCreator.Instance.方法_创建波纹对象(波纹方向, x, y);//创建波纹
		GameObject decorationObj = Instantiate(独立装饰物P, pos, transform.rotation) as GameObject;
		SpriteRenderer spriteRenderer = decorationObj.GetComponent<SpriteRenderer>();
		spriteRenderer.sprite = sp;
		spriteRenderer.sortingOrder = - y;
		decorationObj.GetComponent<装饰Core>().装饰物Y = y;
	}
	
	/// <summary>
	/// Unlike 创建独立装饰物, this creates no road tile or ripple. When py is true, a random horizontal
	/// shift is added.
	/// </summary>
	public void 创建无土墩树(int x, int y, bool py = false)
	{
		//随机创建树
		int onRand = UnityEngine.Random.Range(1, 5);
		Sprite sp = null;
		Vector3 pos = RoadCore.GetRoadPoint(x, y);
		// onRand is 1..4, because the integer upper bound is excluded.
		switch(onRand)
		{
			case 1:
				pos.y = pos.y + 1.17f;
				sp = 独立装饰_针松;
				break;
			case 2:
				pos.y = pos.y + 1.15f;
				sp = 独立装饰_松树;
				break;
			case 3:
				pos.y = pos.y + 1.16f;
				sp = 独立装饰_三角树;
				break;
			case 4:
				pos.y = pos.y + 1.17f;
				sp = 独立装饰_针松;
				break;
			case 5:
				pos.y = pos.y + 0.7f;
				sp = 独立装饰_灌木;
				break;
			default:
				break;
		}
		if(py)
		{
			// The jitter is up to ±0.2 world units either side.
			float px = UnityEngine.Random.Range(-0.2f, 0.2f);
			pos.x+=px;
		}
		GameObject decorationObj = Instantiate(独立装饰物P, pos, transform.rotation) as GameObject;
		SpriteRenderer spriteRenderer = decorationObj.GetComponent<SpriteRenderer>();
		spriteRenderer.sprite = sp;
		spriteRenderer.sortingOrder = - y;
		decorationObj.GetComponent<装饰Core>().装饰物Y = y;
	}
	
	#region 附加装饰物
	public void 创建随机位置附加装饰物(int x, int y)
	{
		// There is a one-in-four chance.
		int onRand = UnityEngine.Random.Range(0, 4);
		if(onRand == 0)
		{
			创建附加装饰物(x, y);
		}
	}
	public void 创建附加装饰物(int x, int y)
	{
		Sprite sp = null;
		// With equal bounds, Unity's integer Random.Range returns 1, which selects 小白花.
		int onRand = UnityEngine.Random.Range(1, 1);   //随机创建装饰物物		
		Vector3 pos = RoadCore.GetRoadPoint(x, y);
		switch(onRand)
		{
			case (int)Enums.附加装饰物类别.小白花:
				// The py band is ±0.47 around a tent-shaped centre line. The centre rises from 0
				// at px = -0.7 to about 0.51 near px = 0.025, then falls to about -0.05 at px =
				// 0.75. For example, px = -0.3 gives centre 0.281 and py in [-0.189, 0.751].
				float px = UnityEngine.Random.Range(-0.7f, 0.75f);
				pos.x = pos.x + px;
				float py = 0;
				if(px < 0.025f)
				{
					py = UnityEngine.Random.Range(0.51f * (px + 0.7f) / 0.725f - 0.47f, 0.51f * (px + 0.7f) / 0.725f + 0.47f);
				}
				else
				{
					py = UnityEngine.Random.Range(0.4748f - 0.51f * px / 0.725f - 0.47f, 0.4748f - 0.51f * px / 0.725f + 0.47f);		
				}
				pos.y = pos.y + py;
				sp = 附加装饰_小白花;
				break;
			default:
				break;
		}
		GameObject decorationObj = Instantiate(附加装饰物P, pos, transform.rotation) as GameObject;
		decorationObj.GetComponent<SpriteRenderer>().sprite = sp;
	}
	#endregion
	
	public void 方法_创建墓碑()
	{
		// The tombstone goes at the actor's current grid cell, shifted 0.2 left and 1.0 up.
		Vector3 pos = RoadCore.GetRoadPoint(ActorCore.Instance.主角当前X, ActorCore.Instance.主角当前Y);
		pos = new Vector3(pos.x - 0.2f, pos.y + 1.0f);	
		Instantiate(墓碑P, pos, transform.rotation);
		
	}
}
