/*
 * Drives the start, in-game and failure screens and the game state held in TempData. Starting sets
 * the state to ready and shows the game screen; 方法_进行游戏 then moves ready to running, and other
 * game code pushes score, health bar and level updates here. On death, 方法_显示广告界面 either shows the
 * failure screen at once or leaves it to the ad's callback; the failure screen saves the best
 * score and adds this run's score to the total.
 */
using UnityEngine;
using UnityEngine.UI;

//游戏界面与流程
public class UI_Start : MonoBehaviour
{
	public static UI_Start Instance;
	
	public GameObject 世界界面;
	public GameObject 游戏界面;
	public GameObject 失败界面;
	public GameObject 自己广告面板;
	public Button 去广告按钮;
	
	public Text 世界界面最高分;
	public Text 分数;
	public Text 速度等级;
	public Text 游戏界面等级提升;
	public Text 失败界面分数;
	public Text 失败界面最高分;
	public Text 失败界面总分;
	public Image 血条;
	
	void Awake()
	{
		Instance = this;
	}
	void Start()
	{
		世界界面最高分.text = UserManager.GetBestScore().ToString();
	}
	
	public void 按钮_开始游戏()
	{
		AudioManager.Instance.方法_播放按钮音效();
		TempData.游戏状态 = (int)Enums.游戏状态.准备开始;
		TempData.当前得分 = 0;
		分数.text = TempData.当前得分.ToString();
		世界界面.SetActive(false);
		游戏界面.SetActive(true);
		AudioManager.Instance.方法_播放背景音乐();
	}
	public void 按钮_重新开始()
	{
		AudioManager.Instance.方法_播放按钮音效();
		TempData.布尔_重新开始 = true;
		// Reloading the scene rebuilds every object; the flag is a static field, so it stays set
		// for the new scene to read.
		Application.LoadLevel(Application.loadedLevel);
	}
	public void 按钮_去除广告()
	{
		AudioManager.Instance.方法_播放按钮音效();
		IOSInAppPurchaseManager.instance.buyProduct(IOS内购.NOADS_PACK);
	}
	
	//准备开始的游戏，首次点击后进行中
	public void 方法_进行游戏()
	{
		if (TempData.游戏状态 == (int)Enums.游戏状态.准备开始)
		{
			TempData.游戏状态 = (int)Enums.游戏状态.进行中;
		}
	}
	public void 方法_更新分数()
	{
		TempData.当前得分 = ActorCore.Instance.主角当前Y;
		分数.text = TempData.当前得分.ToString();
	}
	public void 方法_更新血条长度()
	{
		// Health is kept on a 0–1000 scale, so 250 gives a fill of 0.25.
		血条.fillAmount = TempData.血条长度 / 1000f;
	}
	public void 方法_血条发光()
	{
		血条.GetComponent<Animator>().SetTrigger("发光");
	}
	public void 方法_初始化速度等级()
	{
		速度等级.text = (TempData.中文模式 ? "等级 " : "LEVEL") + TempData.掉血等级;
	}
	public void 方法_速度等级提升()
	{
		方法_初始化速度等级();
		游戏界面等级提升.text = 速度等级.text;
		游戏界面等级提升.gameObject.SetActive(true);
	}
	
	//死亡一秒后：没有屏蔽广告时播放视频广告，广告回调再显示失败界面；没有播放广告则直接显示失败界面
	public void 方法_显示广告界面()
	{
		if (TempData.是否屏蔽广告 == 1 || !AdsManager.Instance.ShowAds())
		{
			方法_显示失败界面();
		}
	}
	public void 方法_显示失败界面()
	{
		bool 新纪录;
		游戏界面.SetActive(false);
		失败界面.SetActive(true);
		失败界面分数.text = TempData.当前得分.ToString();
		失败界面最高分.text = UserManager.SaveAndGetBestScore(out 新纪录).ToString();
		if (新纪录)
		{
			AudioManager.Instance.方法_播放鼓掌音效();
		}
		失败界面总分.text = UserManager.AddTotalScore(TempData.当前得分).ToString();
	}
	
	public void 方法_显示自己广告面板()
	{
		自己广告面板.SetActive(true);
	}
	public void 方法_关闭自己广告面板()
	{
		自己广告面板.SetActive(false);
	}
	public void 方法_关闭去除广告按钮()
	{
		去广告按钮.gameObject.SetActive(false);
	}
}
