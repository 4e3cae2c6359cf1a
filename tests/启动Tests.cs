/*
 * Launch tests: each test takes a fresh save directory with 游戏.新玩家, launches through 游戏.启动, sends
 * input with Host.Do and checks the scene, TempData and UI text. Each launch resets TempData's
 * public statics and relaunches while the road passes (2, 3).
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class 启动Tests
{
	[Fact]
	public void 关卡启动()
	{
		游戏.新玩家();
		// The best score is stored before launch, so the world screen must read it back as "12".
		PlayerPrefs.SetInt("BestScore", 12);
		游戏.启动();
		Assert.Equal(TempData.场景资源.背景颜色, GameManager.Instance.transform.Find("背景颜色").GetComponent<SpriteRenderer>().sprite);
		Assert.Equal((3, 0), (ActorCore.Instance.主角当前X, ActorCore.Instance.主角当前Y));
		Assert.NotNull(ActorCore.Instance.GetComponent<Animator>().runtimeAnimatorController);
		Assert.NotEqual(0f, GameObject.FindGameObjectWithTag("Shadow").transform.position.y);
		Assert.Equal(3, Engine.scene.Count(o => o.GetComponent<波浪Core>() != null));
		Camera camera = Camera.main;
		// The highest road row must already reach the top edge of the orthographic view, camera y
		// plus orthographicSize.
		Assert.True(RoadCore.GetRoadPoint(0, TempData.RoadMap.Max(r => r.RowIndex)).y >= camera.transform.position.y + camera.orthographicSize);
		Assert.Equal("12", UI_Start.Instance.世界界面最高分.text);
		Assert.Equal((int)Enums.游戏状态.空闲, TempData.游戏状态);
	}

	[Fact]
	public void 触摸左半屏跳左上_右半屏跳右上_按钮上不跳()
	{
		// From (3, 0) a left hop lands on (2, 1) and a right hop on (3, 1); x 100 is the left
		// half, 600 the right.
		foreach ((int 触摸X, int 列) in new[] { (100, 2), (600, 3) })
		{
			游戏.新玩家();
			游戏.启动();
			Host.Do("start");
			Host.Do("tap " + 触摸X);
			Assert.Equal((列, 1), (ActorCore.Instance.主角当前X, ActorCore.Instance.主角当前Y));
		}
		// A relaunch without 新玩家 keeps the save, so the ad panel shows; tapping "ad" must not
		// count as a hop.
		游戏.启动();
		Host.Do("start");
		Assert.True(UI_Start.Instance.自己广告面板.activeSelf);
		Host.Do("ad");
		Assert.Equal((3, 0, (int)Enums.游戏状态.准备开始), (ActorCore.Instance.主角当前X, ActorCore.Instance.主角当前Y, TempData.游戏状态));
	}

	[Fact]
	public void 中文系统语言用中文_否则英文()
	{
		游戏.新玩家();
		// LANG picks the language; 启动 otherwise uses en_US.UTF-8, as in the second launch.
		游戏.启动("zh_CN.UTF-8");
		UITextManger 文字 = Host.Canvas.GetComponent<UITextManger>();
		Assert.Equal(文字.中文标题, 文字.标题.overrideSprite);
		Assert.Equal(文字.中文去广告, 文字.去广告按钮.image.overrideSprite);
		Assert.Equal(文字.中文字体, 文字.世界界面最高分.font);
		Assert.Equal("评分", 文字.评分按钮.text);
		Assert.Equal("等级 1", UI_Start.Instance.速度等级.text);
		游戏.启动();
		文字 = Host.Canvas.GetComponent<UITextManger>();
		Assert.Equal(文字.英文标题, 文字.标题.overrideSprite);
		Assert.Equal("GIVE ME 5", 文字.评分按钮.text);
	}

	[Fact]
	public void 错误显示在错误层()
	{
		游戏.新玩家();
		游戏.启动();
		// A logged error must reach the ErrMessage text with an "ERROR:" prefix.
		Debug.LogError("道路丢失");
		Assert.Contains("ERROR:道路丢失", Host.Canvas.GetComponent<ErrMessage>().txtErr.text);
	}
}
