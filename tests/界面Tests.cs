/*
 * Tests of the start, fail and level screens, read through UI_Start fields after a fresh player
 * and launch. The 血尽结束 test plays two rounds on one save, then relaunches to check that the best
 * and total scores persist.
 */
using UnityEngine;
using Xunit;

public class 界面Tests
{
	[Fact]
	public void 开始游戏_准备开始且得分为零()
	{
		游戏.新玩家();
		游戏.启动();
		Host.Do("start");
		Assert.Equal((int)Enums.游戏状态.准备开始, TempData.游戏状态);
		Assert.Equal("0", UI_Start.Instance.分数.text);
		Assert.False(UI_Start.Instance.世界界面.activeSelf);
		Assert.True(UI_Start.Instance.游戏界面.activeSelf);
		Assert.True(GameObject.FindGameObjectWithTag("Back_Audio").audio.isPlaying);
	}

	[Fact]
	public void 血尽结束_保存最高分并累加总分()
	{
		游戏.新玩家();
		游戏.启动();
		// Each round gives hops, expected best, expected total and whether applause plays: 3 hops
		// set a new best with applause, then 1 hop keeps best 3 and brings the total to 3 + 1 = 4.
		foreach ((int 跳数, string 最高分, string 总分, bool 鼓掌) in new[] { (3, "3", "3", true), (1, "3", "4", false) })
		{
			// The first round starts from the world screen, the second from the fail screen.
			Host.Do(UI_Start.Instance.失败界面.activeSelf ? "restart" : "start");
			for (int i = 0; i < 跳数; i++)
				游戏.跳();
			// Ten seconds with no hop must drain the health bar to zero and show the fail screen.
			Host.Run(10f);
			Assert.Equal(0f, UI_Start.Instance.血条.fillAmount);
			Assert.True(UI_Start.Instance.失败界面.activeSelf);
			Assert.Equal(跳数.ToString(), UI_Start.Instance.失败界面分数.text);
			Assert.Equal(最高分, UI_Start.Instance.失败界面最高分.text);
			Assert.Equal(总分, UI_Start.Instance.失败界面总分.text);
			Assert.Equal(鼓掌, AudioManager.Instance.audio.played.Contains(AudioManager.Instance.音效_鼓掌));
		}
		游戏.启动();
		Assert.Equal("3", UI_Start.Instance.世界界面最高分.text);
		Assert.Equal(4, UserManager.GetTotalScore());
	}

	[Fact]
	public void 第二十行升级()
	{
		游戏.新玩家();
		游戏.启动();
		Host.Do("start");
		// Row 19 is still level 1; the hop onto row 20 raises it to level 2.
		while (ActorCore.Instance.主角当前Y < 19)
			游戏.跳();
		Assert.Equal("LEVEL1", UI_Start.Instance.速度等级.text);
		Assert.False(UI_Start.Instance.游戏界面等级提升.gameObject.activeSelf);
		游戏.跳();
		Assert.Equal("LEVEL2", UI_Start.Instance.速度等级.text);
		Assert.True(UI_Start.Instance.游戏界面等级提升.gameObject.activeSelf);
		Assert.Equal(1.6f, TempData.每次掉血, 3);
	}

	[Fact]
	public void 重新开始后立即准备开始()
	{
		游戏.新玩家();
		游戏.启动();
		Host.Do("start");
		// Die off the road and wait past the one-second delay so the fail screen can restart.
		游戏.跳(沿路: false);
		Host.Run(1.1f);
		Host.Do("restart");
		// Restart goes straight to 准备开始 at the start tile (3, 0).
		Assert.Equal((int)Enums.游戏状态.准备开始, TempData.游戏状态);
		Assert.True(UI_Start.Instance.游戏界面.activeSelf);
		Assert.Equal((3, 0), (ActorCore.Instance.主角当前X, ActorCore.Instance.主角当前Y));
	}
}
