/*
 * Moves the player on a staggered grid of road cells. Update polls the arrow keys on a timer and
 * calls 方法_主角移动, which advances the grid X/Y through 方法_更新主角XY, hops the sprite and its shadow
 * with iTween, and then notifies the camera, road, decoration and audio singletons. 方法_获取主角坐标
 * turns a cell into a world position using RoadCore.GetRoadPoint. Landing on a cell that has no
 * TempData.RoadMap entry ends the game, and 方法_死亡 runs once the hop finishes.
 */
using System.Collections;
using UnityEngine;

public class ActorCore : MonoBehaviour
{
    //主角移动
    private float MoveRate = 0.1f;//原值0.1
    /// <summary>
    /// Counts down by frame time. When it reaches zero it resets to MoveRate, so a held key repeats
    /// a step every 0.1 s.
    /// </summary>
    private float moveTimer;
    public static ActorCore Instance;
    public int 主角当前X = ConfigData.MapStartIndex;
    public int 主角当前Y;
    public int 主角方向 = (int)Enums.方向类别.右上;//1或2
    private void Start()
    {
        // Integer math: on a 1080x1920 landscape screen, 20*1080/1920 gives 11, and 11-8 lifts the
        // camera 3 rows above the actor.
        int 摄影机上移行数 = 20 * Screen.height / Screen.width - 8;
        transform.position = 方法_获取主角坐标(主角当前X, 主角当前Y);
		Camera.main.transform.position = new Vector3(
			transform.position.x - 0.5f,
			方法_获取主角坐标(主角当前X, 主角当前Y + 摄影机上移行数).y,
			Camera.main.transform.position.z);
        MainCameraCore.Instance.TrackPlayer(transform.position);
        GameObject.FindGameObjectWithTag("Shadow").transform.position = 方法_获取阴影跟随坐标(主角当前X, 主角当前Y);
    }
    private void Awake()
    {
        Instance = this;
    }
	private void Update()
	{
		moveTimer -= Time.deltaTime;
		if (moveTimer <= 0f) {
			moveTimer = this.MoveRate;
			if (Input.GetKey (KeyCode.LeftArrow)) {
				方法_主角移动((int)Enums.方向类别.左上);
			}
			if (Input.GetKey (KeyCode.RightArrow)) {
				方法_主角移动 ((int)Enums.方向类别.右上);
			}
			if (Input.GetKey (KeyCode.UpArrow)) {
				Camera.main.backgroundColor = new Color(187f / 255f, 211f / 255f, 221f / 255f);
			}
		}
	}
    //每一步前进的代码
    public void 方法_主角移动(int 移动方向)
    {
		// Only the ready and running states accept a step. Once a fall sets the state to ended,
		// key presses do nothing.
		if (TempData.游戏状态 == (int)Enums.游戏状态.准备开始 || TempData.游戏状态 == (int)Enums.游戏状态.进行中) 
		{
            UI_Start.Instance.方法_进行游戏();//2016年12月7日，改为点击后才刷新UI
            //在Move方法开始的时候先把坐标设到上一个
            transform.position = 方法_获取主角坐标(主角当前X, 主角当前Y);//上一次移动后的坐标
			if (this.方法_更新主角XY(移动方向))
			{
				主角方向 = 移动方向;
                GameManager.Instance.方法_加血();
                //根据当前主角得到其下一跳的XY坐标。如果该坐标没有路block（为水上道路）则表示要掉进水中，后面相应操作
                bool 落水 = this.方法_判断是否跳至水中();
				Vector3 目标坐标 = 方法_获取主角坐标(主角当前X, 主角当前Y);
                //Hashtable参数
                Hashtable hashtable = new Hashtable();
				// The middle point sits a quarter of RoadHeight above the target, which makes the
				// move an arc rather than a straight slide.
				hashtable.Add("path", new Vector3[]
				{
					new Vector3((transform.position.x + 目标坐标.x) / 2f, 目标坐标.y + ConfigData.RoadHeight / 4f), 
					目标坐标
				});
				hashtable.Add("easeType", iTween.EaseType.linear);
				hashtable.Add("time", ConfigData.移动速度_秒);
				hashtable.Add("movetopath", true);
				if (移动方向 == (int)Enums.方向类别.左上)
				{
                    GetComponent<Animator>().SetLayerWeight(1, 1f);//不知道这里有什么用
                    GetComponent<Animator>().SetTrigger("LEFT");//转向（左）
				}
				else
				{
					GetComponent<Animator>().SetLayerWeight(1, 0f);
					GetComponent<Animator>().SetTrigger("RIGHT");//转向（右）
                }
				if (落水)
				{
					TempData.游戏状态 = (int)Enums.游戏状态.结束;
					// The death runs by name on this object when the hop tween completes, so it
					// happens only after the jump lands in the water.
					hashtable.Add("oncomplete", "方法_死亡");
					hashtable.Add("oncompletetarget", gameObject);
				}
				else
				{
					UI_Start.Instance.方法_更新分数();
					// With 掉血等级每次升级分数 set to 10, for example, rows 10, 20 and 30 each raise the
					// level once, because Y only ever grows.
					if (主角当前Y % TempData.掉血等级每次升级分数 == 0)
					{
                        GameManager.Instance.方法_增加掉血等级();
                    }
				}
                iTween.MoveTo(gameObject, hashtable);//主角向前
                iTween.MoveTo(GameObject.FindGameObjectWithTag("Shadow"), iTween.Hash(
					"position", 
					方法_获取阴影跟随坐标(主角当前X, 主角当前Y), 
					"time",  //主角移动时间的两倍
					ConfigData.移动速度_秒 * 2f
				));
                GameObject.FindGameObjectWithTag("Shadow").GetComponent<Animator>().SetTrigger("JUMP");//阴影跳跃
                MainCameraCore.Instance.TrackPlayer(transform.position);
                RoadCreator.Instance.方法_创建下一格道路();
                装饰Creator.Instance.判断并创建波浪();
                AudioManager.Instance.方法_播放跳动音效();
            }
        }
    }
    /// <summary>
    /// Y always grows by one. X shifts only on a left step from an even row (X-1) or a right step
    /// from an odd row (X+1). For example, from (3,4) a left step goes to (2,5) and a right step to
    /// (3,5). The stored X/Y change only when the target is not blocked.
    /// </summary>
    private bool 方法_更新主角XY(int 移动方向)
    {
        int i = 主角当前X;
        int j = 主角当前Y;
        if (j % 2 == 0)
        {
            if (移动方向 == (int)Enums.方向类别.左上)
            {
                i--;
            }
        }
        else if (移动方向 == (int)Enums.方向类别.右上)
        {
            i++;
        }
        j++;
        bool 可移动 = !this.方法_判断是否有障碍(i, j);//注意一个是i一个是j
        if (可移动)
        {
            主角当前X = i;
            主角当前Y = j;
        }
        return 可移动;
    }
    public static Vector3 方法_获取主角坐标(int x, int y)
    {
        Vector3 roadPoint = RoadCore.GetRoadPoint(x, y);
        roadPoint.x += ConfigData.主角相对于地面的偏移X;
        roadPoint.y += ConfigData.主角相对于地面的偏移Y;
        return roadPoint;
    }
    private Vector3 方法_获取阴影跟随坐标(int x, int y)
    {
        Vector3 vector = 方法_获取主角坐标(x, y);
        // The offset depends on 主角方向, so 方法_主角移动 sets the direction before it calls this.
        if (主角方向 == (int)Enums.方向类别.左上)
        {
            vector.x += -0.05f;
            vector.y += 0.2f;
        }
        else
        {
            vector.x += 0.13f;
            vector.y += 0.24f;
        }
        return vector;
    }
    /// <summary>
    /// Returns true unless some RoadMap entry matches the current cell, so an empty map always
    /// means a fall.
    /// </summary>
    private bool 方法_判断是否跳至水中()
    {
        bool result = true;
        for (int i = 0; i < TempData.RoadMap.Count; i++)
        {
            if (TempData.RoadMap[i].RowIndex == 主角当前Y && TempData.RoadMap[i].ColumnIndex == 主角当前X)
            {
                result = false;
            }
        }
        return result;
    }
    private bool 方法_判断是否有障碍(int x, int y)
    {
        bool result = false;
        if (x == 2 && y == 3)//默认所有障碍均为2，3，在此会入坑
        {
            result = true;
        }
        return result;
    }
    public void 方法_死亡()
    {
        TempData.游戏状态 = (int)Enums.游戏状态.结束;
        gameObject.SetActive(false);
        装饰Creator.Instance.方法_创建墓碑();
        Invoke("方法_死亡2", 1f);//方法执行延后一秒
		AudioManager.Instance.方法_停止背景音乐();
		AudioManager.Instance.方法_播放挂了音效();
        TempData.死亡次数++;
    }
    private void 方法_死亡2()
    {
        UI_Start.Instance.方法_显示广告界面();
    }
}
