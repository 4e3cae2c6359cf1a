/*
 * Runs the health drain. Awake loads scene resources and the background, and Start resets state
 * and may auto-start after a restart. Update drains health each frame while playing, 方法_加血 refills
 * it, and 方法_增加掉血等级 raises the drain rate.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GameManager : MonoBehaviour
{
	//单例对象
	public static GameManager Instance;
    public Color 春天颜色,秋天颜色,冬天颜色;
	void Start ()
	{
        
        InitGame();
	}
	/// <summary>
	/// 初始化游戏
	/// </summary>
	private void InitGame()
	{
        TempData.游戏状态 = (int)Enums.游戏状态.空闲;    //0
		TempData.InitTempData();
		
        UI_Start.Instance.方法_初始化速度等级();    //掉血速度等级
		
        if (TempData.布尔_重新开始)
        {
            UI_Start.Instance.按钮_开始游戏();
        }
	}
	
	void Awake()
	{
        Application.targetFrameRate = 60;   //设置目标游戏帧率60fps
		Instance = this;
        // This must run before the next line reads TempData.场景资源.
        场景Factory.选择场景();
        transform.Find("背景颜色").GetComponent<SpriteRenderer>().sprite = TempData.场景资源.背景颜色;
	}
	

	void Update()
	{
        if (TempData.游戏状态 == (int)Enums.游戏状态.进行中)
        {
            方法_掉血();
        }
	}
	//掉血
	private void 方法_掉血()
	{
        // At 60 fps and 1.5 per frame, a full 500 bar empties in about 5.6 s.
        TempData.血条长度 = TempData.血条长度 - TempData.每次掉血;
        if (TempData.血条长度 <= 0) 
        {
            TempData.血条长度 = 0f;
            ActorCore.Instance.方法_死亡();
		}
		
		UI_Start.Instance.方法_更新血条长度();
	}
	public void 方法_加血()
	{
		TempData.血条长度 = TempData.血条长度 + TempData.每次加血;
		if (TempData.血条长度 >= 1000)
		{
			TempData.血条长度 = 1000;
		}
		
		UI_Start.Instance.方法_更新血条长度();
		UI_Start.Instance.方法_血条发光();
	}

	public void 方法_增加掉血等级()
	{
		if (TempData.掉血等级 < TempData.最大掉血等级)
		{
            // The level follows the actor's row. Row 45 with 20 per level gives 45 / 20 + 1 = 3.
            TempData.掉血等级 = ActorCore.Instance.主角当前Y / TempData.掉血等级每次升级分数 + 1;
			TempData.每次掉血 = TempData.每次掉血 + TempData.掉血等级倍数;
			UI_Start.Instance.方法_速度等级提升();
		}
    }
    
}
