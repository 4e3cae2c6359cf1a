/*
 * Tests of the game's own ads, the no-ads purchase and video ads. The ad list and images come from
 * the local ad server that 游戏 starts behind the HTTP proxy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class 广告Tests
{
	/// <summary>
	/// The image saved for one ad id lies under persistentDataPath, so each 新玩家 starts with none.
	/// </summary>
	static string 图片(int gameid) => Path.Combine(Application.persistentDataPath, gameid + ".jpg");

	[Fact]
	public void 自己的广告_下载_显示_点击后不再显示()
	{
		游戏.新玩家();
		游戏.启动();
		// The ad list is kept as XML in PlayerPrefs under "ads"; the served data has two entries,
		// with images 7.jpg and 9.jpg.
		Assert.Equal(2, (XmlUtil.Deserialize(typeof(List<Ads>), PlayerPrefs.GetString("ads")) as List<Ads>).Count);
		Assert.True(File.Exists(图片(7)) && File.Exists(图片(9)));
		List<string> 点击 = new List<string>();
		// Each launch shows an ad not yet clicked; once both are clicked, the third launch shows
		// no panel.
		for (int i = 0; i < 2; i++)
		{
			游戏.启动();
			Assert.True(UI_Start.Instance.自己广告面板.activeSelf);
			Assert.NotNull(Host.AdButton.image.overrideSprite);
			Host.Do("ad");
			Assert.False(UI_Start.Instance.自己广告面板.activeSelf);
			点击.Add(Application.openedURLs.Last());
		}
		// Sorted because the test does not fix which ad is shown first.
		Assert.Equal(new[] { "https://apps.example/jump-duck", "https://apps.example/jump-frog" }, 点击.OrderBy(u => u));
		游戏.启动();
		Assert.False(UI_Start.Instance.自己广告面板.activeSelf);
	}

	[Fact]
	public void 去广告_未付款不变_付款后不再有广告()
	{
		游戏.新玩家();
		游戏.启动();
		Host.Do("noads");
		Assert.True(Host.NoAdsButton.gameObject.activeSelf);
		Assert.Equal("", PlayerPrefs.GetString("noads"));
		// Only from here is a purchase answered as Purchased; the tap before it must change
		// nothing.
		IOSInAppPurchaseManager.instance.AnswerNextPurchaseInTest(InAppPurchaseState.Purchased);
		Host.Do("noads");
		Assert.False(Host.NoAdsButton.gameObject.activeSelf);
		Assert.Equal("true", PlayerPrefs.GetString("noads"));

		// With ads removed, a deleted image must not be downloaded again at launch.
		File.Delete(图片(7));
		游戏.启动();
		Assert.False(UI_Start.Instance.自己广告面板.activeSelf);
		Assert.False(File.Exists(图片(7)));
		int 视频 = Advertisement.shown;
		// 启动 sets this time to now, so it is moved two minutes back; still no video may play.
		TempData.上一次播放广告时间 = DateTime.Now.AddMinutes(-2);
		Host.Do("start");
		游戏.跳(沿路: false);
		Host.Run(1.1f);
		Assert.Equal(视频, Advertisement.shown);
		Assert.True(UI_Start.Instance.失败界面.activeSelf);
	}

	[Fact]
	public void 死亡五次且得分过25时先播视频再显示失败界面()
	{
		游戏.新玩家();
		游戏.启动();
		int 视频 = Advertisement.shown;
		Host.Do("start");
		// Die at least four times, and again while the road passes (2, 3); the death at a score
		// over 25 comes next.
		for (int 死亡 = 0; 死亡 < 4 || 游戏.是路(2, 3); 死亡++)
		{
			游戏.跳(沿路: false);
			Host.Run(1.1f);
			Host.Do("restart");
		}
		while (TempData.当前得分 < 26)
			游戏.跳();
		游戏.跳(沿路: false);
		// At 0.8 s the fail screen is still hidden; by 1.1 s one video has played and then the
		// fail screen shows.
		Host.Run(0.8f);
		Assert.False(UI_Start.Instance.失败界面.activeSelf);
		Host.Run(0.3f);
		Assert.Equal(视频 + 1, Advertisement.shown);
		Assert.True(UI_Start.Instance.失败界面.activeSelf);
	}
}
