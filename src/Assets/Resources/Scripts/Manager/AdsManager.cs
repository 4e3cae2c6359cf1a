using System;
using System.IO;


using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour
{
	
	public static AdsManager Instance;

    public Button 广告跳转按钮;
    private string 广告链接;
    private int 广告ID;
	void Start ()
    {
		
        StartCoroutine(InitAds());
        //此处处理切换不同_渠道包
        if (!TempData.显示载过广告 && TempData.是否屏蔽广告 != 1)
        {
            显示广告();
            TempData.显示载过广告 = true;
        }
	}
    void Awake()
    {
        Instance = this;

        bool 是否屏蔽广告 = false;

        //是否屏蔽广告初始化值为0 -1 显示广告 1屏蔽广告 0表示可能要显示 也可能屏蔽
        if (TempData.是否屏蔽广告 == 0)
        {
            是否屏蔽广告 = UserManager.判断是否购买了屏蔽广告();
        }
        else
        {
            是否屏蔽广告 = TempData.是否屏蔽广告 == 1;
        }

        

        //已加载过广告标志为false表示还没加载过
        //是否屏蔽广告为true表示屏蔽广告
        if (!TempData.已加载过广告 && !是否屏蔽广告)
        {
            StartCoroutine(GetADS());
            TempData.已加载过广告 = true;
        }

    }
	
	void Update ()
    {
	
	}
    public bool ShowAds()
    {
        bool show = false;
        if (TempData.上一次播放广告时间 < DateTime.Now.AddMinutes(-1.5) || (TempData.死亡次数 - TempData.上一次播放广告死亡次数 >= 5 && TempData.当前得分 > 25))
        {

            if (Advertisement.isReady())
            {
                show = true;
            }
        }
		
        if (show)
        {
            TempData.上一次播放广告时间 = System.DateTime.Now;
            TempData.上一次播放广告死亡次数 = TempData.死亡次数;
            ShowOptions options = new ShowOptions();

            options.pause = true;
            options.resultCallback = this.MyAdsCallBack;
            Advertisement.Show(null, options);
        }
		
		
        return show;
    }
	

    private void MyAdsCallBack(ShowResult result)
    {
        UI_Start.Instance.方法_显示失败界面();
    }
    //初始化广告,广告一定要调用初始化函数
    public IEnumerator InitAds()
    {
        if (Advertisement.isSupported)
        {   //运行设备是否支持广告
            Advertisement.allowPrecache = true;//设置为提前下载
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);//游戏ID//初始化广告单元
        }
        yield return null;
    }
	
    //获取广告
    private IEnumerator GetADS()
    {
        int gameid = 2;
        int lan = TempData.中文模式 ? 1 : 0;
        int plat = 0;
#if UNITY_ANDROID
        plat = 0;
#else
        plat = 1;
#endif
        string url = string.Format("http://ads.example:19494/myads.ashx?gameid={0}&plat={1}&lan={2}", gameid, plat, lan);
        WWW www = new WWW(url);
        yield return www;
        if (www.isDone && www.error == null)
        {
            string xml = www.text;
            if (!string.IsNullOrEmpty(xml))
            {
                List<Ads> list = XmlUtil.Deserialize(typeof(List<Ads>), xml) as List<Ads>;
                if (list.Count > 0)
                {
					CheckAndSaveAdsList(list);
                }                
            }
        }
    }
    //加载远程广告
    private IEnumerator GetTexture(int gameid, string url)
    {
        WWW www = new WWW(url);
        yield return www;
        if (www.isDone && www.error == null)
        {
            Texture2D img = www.texture;
            byte[] data = img.EncodeToJPG();
            File.WriteAllBytes(Application.persistentDataPath + "/" + gameid + ".jpg", data);
        }
    }
    //正式加载函数
    private IEnumerator 加载本地图片(string url)
    {
        WWW www = new WWW(url);
        yield return www;
        if (www.isDone && www.error == null)
        {
            Texture2D img = www.texture;
            广告跳转按钮.image.overrideSprite = Sprite.Create(img, new Rect(0, 0, img.width, img.height), new Vector2());
            广告跳转按钮.image.color = Color.white;
        }
    }

    private void CheckAndSaveAdsList(List<Ads> newlist)
    {
        //获取本地保存的广告
        string xml = PlayerPrefs.GetString("ads");
        List<Ads> oldlist = XmlUtil.Deserialize(typeof(List<Ads>), xml) as List<Ads>;
        if (null == oldlist)
        {
            //创建本地文档保存本地广告内容
            oldlist = new List<Ads>();
        }

        if (null != oldlist)
        {
            foreach (Ads item in newlist)
            {
                bool find = false;
                for (int i = 0; i < oldlist.Count; i++)
                {
                    if (oldlist[i].GameID == item.GameID)
                    {
                        find = true;
                        break;
                    }
                }
                //查找原来是否没有新的广告
                if (!find)
                {
                    Ads ad = new Ads();
                    ad.GameID = item.GameID;
                    ad.Himg = item.Himg;
                    ad.WImg = item.WImg;
                    ad.LnkURL = item.LnkURL;
                    ad.Other = string.Empty;
                    //将广告加入到本地的xml.config中
                    oldlist.Add(ad);
                    StartCoroutine(GetTexture(ad.GameID, TempData.横版游戏 ? ad.WImg : ad.Himg)); //横屏和竖屏切换
              
                }
                //检查本地文件是否完整
                else
                {
                    string file = Application.persistentDataPath + "/" + item.GameID + ".jpg";
                    if (false == File.Exists(file))
                    {
                        StartCoroutine(GetTexture(item.GameID, TempData.横版游戏 ? item.WImg : item.Himg));
                    }
                }
            }
            //保存本地广告
            xml = XmlUtil.Serializer(typeof(List<Ads>), oldlist);
            PlayerPrefs.SetString("ads", xml);
        }
    }
    //显示广告
    public void 显示广告()
    {
        string xml = PlayerPrefs.GetString("ads");
        if (!string.IsNullOrEmpty(xml))
        {
            List<Ads> oldlist = XmlUtil.Deserialize(typeof(List<Ads>), xml) as List<Ads>;
            //检查是否存在广告
            if (null != oldlist)
            {
                if (oldlist.Count > 0)
                {
                    //新增属性"1"表示点击广告过
                    for (int i = oldlist.Count - 1; i >= 0; i--)
                    {
                        if (oldlist[i].Other == "1")
                        {
                            oldlist.RemoveAt(i);
                        }
                    }

                    //随机选中一张图片
                    if (oldlist.Count > 0)
                    {
                        int index = UnityEngine.Random.Range(0, oldlist.Count);
                        string file = Application.persistentDataPath + "/" + oldlist[index].GameID + ".jpg";
                        //加载相应的资源
                        if (File.Exists(file))
                        {
                            file = "file:///" + file;
                            广告ID = oldlist[index].GameID;
                            StartCoroutine(加载本地图片(file));
                            //设置按钮上的链接
                            广告链接 = oldlist[index].LnkURL;
                            广告跳转按钮.onClick.AddListener(绑定广告按钮);
                            UI_Start.Instance.方法_显示自己广告面板();
                        }
                    }
                }
            }
        }
    }
	
	
    public void 点击了广告()
    {
        string xml = PlayerPrefs.GetString("ads");
        if (!string.IsNullOrEmpty(xml))
        {
            List<Ads> oldlist = XmlUtil.Deserialize(typeof(List<Ads>), xml) as List<Ads>;
            //检查是否存在广告
            if (null != oldlist)
            {
                if (oldlist.Count > 0)
                {
                    for (int i = oldlist.Count - 1; i >= 0; i--)
                    {
                        if (oldlist[i].GameID == 广告ID)
                        {
                            oldlist[i].Other = "1"; //标识为点击过
                            break;
                        }
                    }

                    //保存本地广告
                    if (oldlist.Count > 0)
                    {
                        xml = XmlUtil.Serializer(typeof(List<Ads>), oldlist);
                        PlayerPrefs.SetString("ads", xml);
                    }
                }
            }
        }
    }

    public void 绑定广告按钮()
    {
        Application.OpenURL(广告链接);
        UI_Start.Instance.方法_关闭自己广告面板();
        点击了广告();
    }
}
