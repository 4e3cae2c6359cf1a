using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Launches the game through the host, as the example does, with the ad server's stand-in behind http_proxy.
static class 游戏
{
	static readonly FieldInfo[] 字段 = typeof(TempData).GetFields(BindingFlags.Public | BindingFlags.Static);
	/// <summary>
	/// The values are taken once, when the class is first used; a reference-type field gets the
	/// same object back, so changes made inside that object survive a restore.
	/// </summary>
	static readonly object[] 初值 = 字段.Select(f => f.GetValue(null)).ToArray();

	static 游戏()
	{
		int port = AdsServer.Start(0, Path.Combine(AppContext.BaseDirectory, "data"));
		// Runs once per test run, so every HttpClient made later, WWW's too, goes through the
		// proxy.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
	}

	/// <summary>
	/// A fresh folder per player, so PlayerPrefs and downloaded images start empty.
	/// </summary>
	public static void 新玩家() => Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "JumpChickenTest", Guid.NewGuid().ToString());

	// A launch is a new process: its statics start anew. ActorCore makes (2, 3) an obstacle that a hop
	// cannot land on, so a road through it is launched again.
	public static void 启动(string lang = "en_US.UTF-8")
	{
		Environment.SetEnvironmentVariable("LANG", lang);
		do
		{
			for (int i = 0; i < 字段.Length; i++)
				字段[i].SetValue(null, 初值[i]);
			// Set after the restore so that the restore does not overwrite it.
			TempData.上一次播放广告时间 = DateTime.Now;
			Host.Launch();
		}
		while (是路(2, 3));
	}

	public static bool 是路(int x, int y) => TempData.RoadMap.Any(r => r.RowIndex == y && r.ColumnIndex == x);

	// The arrow key towards the next row's road tile, or away from it; a hop along the road must land.
	public static void 跳(bool 沿路 = true)
	{
		ActorCore actor = ActorCore.Instance;
		// On even rows the up-left tile is x - 1, on odd rows x: from (3, 0) it is (2, 1), from
		// (2, 1) it is (2, 2).
		int 行 = actor.主角当前Y, 左 = 行 % 2 == 0 ? actor.主角当前X - 1 : actor.主角当前X;
		Host.Do(是路(左, 行 + 1) == 沿路 ? "left" : "right");
		Assert.True(!沿路 || (ActorCore.Instance.主角当前Y == 行 + 1 && TempData.游戏状态 != (int)Enums.游戏状态.结束));
	}
}
