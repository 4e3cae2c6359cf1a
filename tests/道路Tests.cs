/*
 * Tests of road laying, drowning, and scenery moved, rebuilt or destroyed as the hero climbs. Hops
 * go through 游戏.跳, which picks the left or right key from the next row's road tile, taking the
 * left neighbour by row parity.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class 道路Tests
{
	[Fact]
	public void 沿路跳活着_每跳铺一行()
	{
		游戏.新玩家();
		游戏.启动();
		Host.Do("start");
		for (int 行 = 1; 行 <= 10; 行++)
		{
			// Each hop along the road lays exactly one row past the farthest one.
			int 最远 = TempData.RoadMap.Max(r => r.RowIndex);
			游戏.跳();
			Assert.Equal(行, ActorCore.Instance.主角当前Y);
			Assert.Equal(最远 + 1, TempData.RoadMap.Max(r => r.RowIndex));
		}
		Assert.Equal((int)Enums.游戏状态.进行中, TempData.游戏状态);
		Assert.Equal("10", UI_Start.Instance.分数.text);
		// One jump sound per hop, ten in all.
		Assert.Equal(10, AudioManager.Instance.audio.played.Count(c => c == AudioManager.Instance.音效_跳动));
		Host.Do("up");
		Assert.Equal(187f / 255f, Camera.main.backgroundColor.r);
	}

	[Fact]
	public void 跳进水里淹死_一秒后显示失败界面()
	{
		游戏.新玩家();
		游戏.启动();
		Host.Do("start");
		// A hop off the road drowns the hero at once: state 结束, hero hidden, a 墓碑 clone placed and
		// the music stopped, while the fail screen waits about a second.
		游戏.跳(沿路: false);
		Assert.Equal((int)Enums.游戏状态.结束, TempData.游戏状态);
		Assert.False(ActorCore.Instance.gameObject.activeSelf);
		Assert.Contains(Engine.scene, o => o.name == "墓碑(Clone)");
		Assert.False(GameObject.FindGameObjectWithTag("Back_Audio").audio.isPlaying);
		Assert.False(UI_Start.Instance.失败界面.activeSelf);
		Host.Run(1.1f);
		Assert.True(UI_Start.Instance.失败界面.activeSelf);
	}

	[Fact]
	public void 离开视线的波浪在上方第三个位置重建()
	{
		游戏.新玩家();
		游戏.启动();
		Host.Do("start");
		// Hop until a 波浪Core reaches row 3, stopping at row 80 so the loop ends and the asserts
		// fail instead.
		while (!Engine.scene.Any(o => o.GetComponent<波浪Core>()?.RowIndex == 3) && ActorCore.Instance.主角当前Y < 80)
			游戏.跳();
		波浪Core[] 波浪 = Engine.scene.Select(o => o.GetComponent<波浪Core>()).Where(w => w != null).OrderBy(w => w.RowIndex).ToArray();
		Assert.Equal(new[] { 1, 2, 3 }, 波浪.Select(w => w.RowIndex));
		// The rebuilt wave on row 3 sits at 3 × ConfigData.波浪的高度, checked to three decimals.
		Assert.Equal(ConfigData.波浪的高度 * 3, 波浪[2].transform.position.y, 3);
	}

	[Fact]
	public void 波纹有图与速度_装饰物走过后到前面_二十行后销毁()
	{
		游戏.新玩家();
		游戏.启动();
		Host.Do("start");
		// Each 波纹Core sprite must share the folder of 波纹图片_全, the name part before the first '/',
		// carry the 波纹_ prefix, and play at an Animator speed of 0.4 to 0.6.
		Assert.All(Engine.scene.Select(o => o.GetComponent<波纹Core>()).Where(r => r != null), 波纹 =>
		{
			Assert.StartsWith(TempData.场景资源.波纹图片_全.name.Split('/')[0] + "/波纹_", 波纹.GetComponent<SpriteRenderer>().sprite.name);
			Assert.InRange(波纹.GetComponent<Animator>().speed, 0.4f, 0.6f);
		});
		// The decoration on row 1 stays on the Default layer until the hero reaches row 1, then
		// moves to Before.
		装饰Core 树 = Engine.scene.Select(o => o.GetComponent<装饰Core>()).First(d => d != null && d.装饰物Y == 1);
		Assert.Equal("Default", 树.GetComponent<SpriteRenderer>().sortingLayerName);
		游戏.跳();
		Assert.Equal("Before", 树.GetComponent<SpriteRenderer>().sortingLayerName);
		// At row 21 the row-1 decoration is still in the scene; the hop to row 22 must remove it.
		while (ActorCore.Instance.主角当前Y < 21)
			游戏.跳();
		Assert.Contains(树.gameObject, Engine.scene);
		游戏.跳();
		Assert.DoesNotContain(树.gameObject, Engine.scene);
	}
}
