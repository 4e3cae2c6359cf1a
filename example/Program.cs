// The host's part, as Unity would play it: builds the scene of the game's one level (its objects, the
// behaviours of src/ on them, the prefabs and the fields that the scene sets, each button wired to its
// handler), registers and loads it, then runs frames of 1/60 s fed by typed commands.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Host drives the engine stub from outside. BuildScene is registered as level 0, Launch loads it,
/// and Do turns each typed command into touches, held keys or button clicks followed by whole
/// frames through Engine.Step. Status reads back the scene, the sounds and the ad and URL counters.
/// </summary>
public static class Host
{
	/// <summary>
	/// Run turns seconds into a frame count with Math.Round: 0.1 s gives 6 frames, 0.2 s gives 12,
	/// and 0.005 s rounds to 0, so nothing runs.
	/// </summary>
	public const float Frame = 1f / 60f;
	const string Commands = "commands: start, left, right, up, tap X, wait SECONDS, restart, noads, ad, quit";
	public static GameObject Canvas;
	/// <summary>
	/// These are set only inside BuildScene, so Launch must run before any Do that clicks.
	/// </summary>
	public static Button StartButton, RestartButton, NoAdsButton, AdButton;
	/// <summary>
	/// For each audio source, this counts how many of its played clips Status has already reported,
	/// so each Status lists only the sounds since the previous call.
	/// </summary>
	static readonly Dictionary<AudioSource, int> soundsShown = new Dictionary<AudioSource, int>();
	/// <summary>
	/// These play the same role as soundsShown, for opened URLs and the video ad count.
	/// </summary>
	static int urlsShown, videosShown;

	public static void Main()
	{
		Launch();
		Console.WriteLine("Jump Chicken. " + Commands);
		Console.WriteLine(Status());
		string line;
		// The loop ends at end of input or on "quit". A status is printed after every command,
		// including unknown ones.
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			Do(line.Trim());
			Console.WriteLine(Status());
		}
	}

	public static void Launch()
	{
		// Clearing first keeps BuildScene at index 0, the index LoadLevel(0) builds, even if
		// Launch runs again.
		Engine.levels.Clear();
		Engine.levels.Add(BuildScene);
		Application.LoadLevel(0);
		// The first frame runs every Start, so the first status already shows the started game.
		Run(0.1f);
	}

	public static void Run(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / Frame); i++)
			Engine.Step(Frame);
	}

	public static void Do(string command)
	{
		// Empty pieces are dropped, so extra spaces are harmless. An empty line leaves words
		// empty, FirstOrDefault gives null, and the command list is printed.
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case "start": Click(StartButton); break;
			case "restart": Click(RestartButton); break;
			case "noads": Click(NoAdsButton); break;
			case "ad": Click(AdButton); break;
			case "left": Hold(KeyCode.LeftArrow); break;
			case "right": Hold(KeyCode.RightArrow); break;
			case "up": Hold(KeyCode.UpArrow); break;
			case "tap":
				// A tap lands off the buttons, then the game runs for ConfigData.移动速度_秒 so the hop
				// it starts can play out.
				TouchScreen(float.Parse(words[1]), false);
				Run(ConfigData.移动速度_秒);
				break;
			case "wait": Run(float.Parse(words[1])); break;
			default: Console.WriteLine(Commands); break;
		}
	}

	// A finger touches the screen for a frame, at x on the screen's middle line or on a button.
	static void TouchScreen(float x, bool onButton)
	{
		// The touch's y is the middle line, 1136 / 2 = 568, and its phase is Began, as for a fresh
		// press.
		Input.touches = new[] { new Touch { fingerId = 0, phase = TouchPhase.Began, position = new Vector2(x, Screen.height / 2f) } };
		if (onButton)
			EventSystem.current.fingersOnUI.Add(0);
		Engine.Step(Frame);
		// Both are reset after the single step, so no later frame still sees the finger.
		Input.touches = new Touch[0];
		EventSystem.current.fingersOnUI.Clear();
	}

	// A user can only press a button that is on screen; it clicks as the finger lifts.
	static void Click(Button button)
	{
		// A button under an inactive panel counts as off screen, because activeInHierarchy checks
		// every parent.
		if (button.gameObject.activeInHierarchy)
		{
			TouchScreen(Screen.width / 2f, true);
			// The listeners run only after the frame in which the finger was down.
			button.onClick.Invoke();
		}
		else
			Console.WriteLine(button.name + " is not on screen");
		// One more frame runs whether or not the click happened. This gives the handler's changes
		// a Start and an Update before the next status.
		Run(Frame);
	}

	// The key is held until the chicken hops, at most 0.1 s (ActorCore's move rate, and a frame for
	// the rounding of its timer), then the hop's 0.2 s run.
	static void Hold(KeyCode key)
	{
		// The starting row is kept so the loop can stop on the first frame the row changes. If the
		// chicken never moves, the key is still released after 7 frames.
		int row = ActorCore.Instance.主角当前Y;
		Input.held.Add(key);
		for (int i = 0; i < 7 && row == ActorCore.Instance.主角当前Y; i++)
			Engine.Step(Frame);
		// The key is released before the run, so it cannot trigger a second hop.
		Input.held.Remove(key);
		Run(ConfigData.移动速度_秒);
	}

	public static string Status()
	{
		ActorCore actor = ActorCore.Instance;
		// The state is shown both as its number and cast to Enums.游戏状态.
		List<string> lines = new List<string>
		{
			$"state {TempData.游戏状态} ({(Enums.游戏状态)TempData.游戏状态}) | chicken column {actor.主角当前X} row {actor.主角当前Y} | score {TempData.当前得分} | health {TempData.血条长度:0} | level {TempData.掉血等级}"
		};
		// Only direct children of Canvas count as panels. The panel itself is the first part, so
		// the ErrMessage text shows as a line of its own whenever it has text.
		foreach (Transform panel in Canvas.transform.children.Where(p => p.gameObject.activeInHierarchy))
		{
			// A text that trims to empty ends with "=" and is dropped. Objects with neither a Text
			// nor a Button give null and are dropped too. A panel left with no parts prints no
			// line.
			IEnumerable<string> parts = new[] { panel }.Concat(panel.children).Where(t => t.gameObject.activeInHierarchy)
				.Select(t => t.GetComponent<Text>() != null ? t.gameObject.name + "=" + t.GetComponent<Text>().text.Trim() : t.GetComponent<Button>() != null ? "[" + t.gameObject.name + "]" : null)
				.Where(p => p != null && !p.EndsWith("=")).ToList();
			if (parts.Any())
				lines.Add($"  {panel.gameObject.name}: {string.Join("  ", parts)}");
		}
		List<string> sounds = new List<string>();
		// The second source is found by the Back_Audio tag that BuildScene sets.
		// FindGameObjectWithTag only returns active objects.
		foreach (AudioSource source in new[] { AudioManager.Instance.audio, GameObject.FindGameObjectWithTag("Back_Audio").audio })
		{
			// TryGetValue leaves shown at 0 for a source it has not seen, so the first call lists
			// all of that source's clips.
			soundsShown.TryGetValue(source, out int shown);
			sounds.AddRange(source.played.Skip(shown).Select(c => c.name));
			soundsShown[source] = source.played.Count;
		}
		if (sounds.Count > 0)
			lines.Add("  sounds: " + string.Join(", ", sounds));
		// A single line is printed however many videos played since the last status.
		if (Advertisement.shown > videosShown)
			lines.Add("  a video ad played");
		videosShown = Advertisement.shown;
		foreach (string url in Application.openedURLs.Skip(urlsShown))
			lines.Add("  opened " + url);
		urlsShown = Application.openedURLs.Count;
		lines.Add(Road(actor));
		return string.Join(Environment.NewLine, lines);
	}

	// The next rows of road, top row first: # road, ~ water, @ the chicken (X when dead). Odd rows stand
	// half a tile to the right, so left and right hop to the tiles up-left and up-right on screen.
	static string Road(ActorCore actor)
	{
		List<string> rows = new List<string>();
		// Rows run from Y+5 down to Y-1, but not below 0. Y=0 gives rows 5 to 0, and Y=10 gives
		// rows 15 to 9.
		for (int y = actor.主角当前Y + 5; y >= Math.Max(0, actor.主角当前Y - 1); y--)
		{
			// A cell is road if any RoadMap entry has that row and column; every other cell is
			// water. The chicken's cell overrides both.
			string cells = string.Concat(Enumerable.Range(0, ConfigData.MapWidth).Select(x =>
				x == actor.主角当前X && y == actor.主角当前Y ? (TempData.游戏状态 == 4 ? "X " : "@ ")
				: TempData.RoadMap.Any(r => r.RowIndex == y && r.ColumnIndex == x) ? "# " : "~ "));
			// The row number is right-aligned in 4 characters. Each cell is two characters wide,
			// so the single extra space on odd rows is half a cell.
			rows.Add($"  row {y,4} {(y % 2 == 1 ? " " : "")}{cells}");
		}
		return string.Join(Environment.NewLine, rows);
	}

	static GameObject Make(string name, string tag = "Untagged", GameObject parent = null)
	{
		// In the stub, the GameObject constructor adds itself to Engine.scene, so every object
		// made here is in the level unless it is later turned into a prefab.
		GameObject o = new GameObject(name) { tag = tag };
		if (parent != null)
			o.transform.SetParent(parent.transform);
		return o;
	}

	static Text MakeText(GameObject parent, string name) => Make(name, parent: parent).AddComponent<Text>();

	/// <summary>
	/// The Image is added before the Button so that Button.image finds it. With a null handler, no
	/// listener is added here.
	/// </summary>
	static Button MakeButton(GameObject parent, string name, UnityAction handler)
	{
		GameObject o = Make(name, parent: parent);
		o.AddComponent<Image>();
		Button button = o.AddComponent<Button>();
		// The component's own name is set so that Click can print it; the GameObject's name is a
		// separate field.
		button.name = name;
		if (handler != null)
			button.onClick.AddListener(handler);
		return button;
	}

	/// <summary>
	/// Each prefab gets a SpriteRenderer plus the given behaviours. Engine.Prefab takes it out of
	/// the scene, so the template itself never wakes or updates; only its Instantiate copies do.
	/// </summary>
	static GameObject MakePrefab(string name, params Type[] behaviours)
	{
		GameObject o = Make(name);
		o.AddComponent<SpriteRenderer>();
		foreach (Type type in behaviours)
			o.AddComponent(type);
		return Engine.Prefab(o);
	}

	/// <summary>
	/// This makes a blank asset that carries only a name, for the fields that the scene fills in.
	/// </summary>
	static T Asset<T>(string name) where T : UnityEngine.Object, new() => new T { name = name };

	// The level as Unity would load it; the order of objects is the order of their Start.
	static void BuildScene()
	{
		GameObject wave = MakePrefab("波浪", typeof(波浪Core));
		// One wave prefab is registered under all three season paths, so Resources.Load gets it
		// for any season.
		foreach (string season in new[] { "春天", "秋天", "冬天" })
			Resources.registered[season + "/波浪"] = wave;

		GameObject sound = Make("AudioManager");
		sound.AddComponent<AudioSource>();
		AudioManager audio = sound.AddComponent<AudioManager>();
		audio.音效_按钮 = Asset<AudioClip>("按钮");
		audio.音效_跳动 = Asset<AudioClip>("跳动");
		audio.音效_挂了 = Asset<AudioClip>("挂了");
		audio.音效_失败 = Asset<AudioClip>("失败");
		audio.音效_鼓掌 = Asset<AudioClip>("鼓掌");
		Make("Back_Audio", "Back_Audio").AddComponent<AudioSource>();

		// The MainCamera tag is what Camera.main looks up. The engine's visibility checks measure
		// from this camera's x and y, here 0, 0.
		GameObject camera = Make("Main Camera", "MainCamera");
		camera.transform.position = new Vector3(0f, 0f, -10f);
		camera.AddComponent<Camera>();
		camera.AddComponent<MainCameraCore>();
		Make("BackImg", "BackImg").AddComponent<SpriteRenderer>();
		GameObject shadow = Make("Shadow", "Shadow");
		shadow.AddComponent<SpriteRenderer>();
		shadow.AddComponent<Animator>();

		GameObject game = Make("GameManager");
		game.AddComponent<GameManager>();
		Make("背景颜色", parent: game).AddComponent<SpriteRenderer>();

		GameObject chicken = Make("主角");
		chicken.AddComponent<SpriteRenderer>();
		chicken.AddComponent<Animator>();
		chicken.AddComponent<ActorCore>();
		角色选择Core colours = chicken.AddComponent<角色选择Core>();
		colours.黄鸡 = Asset<RuntimeAnimatorController>("黄鸡");
		colours.红鸡 = Asset<RuntimeAnimatorController>("红鸡");
		colours.白鸡 = Asset<RuntimeAnimatorController>("白鸡");
		colours.黑鸡 = Asset<RuntimeAnimatorController>("黑鸡");
		colours.紫鸡 = Asset<RuntimeAnimatorController>("紫鸡");
		colours.蓝鸡 = Asset<RuntimeAnimatorController>("蓝鸡");

		装饰Creator scenery = Make("装饰Creator").AddComponent<装饰Creator>();
		scenery.独立装饰物P = MakePrefab("独立装饰物", typeof(装饰Core));
		scenery.附加装饰物P = MakePrefab("附加装饰物", typeof(附加装饰Core));
		scenery.墓碑P = MakePrefab("墓碑");
		scenery.特别装饰_指示牌 = Asset<Sprite>("指示牌");
		RoadCreator road = Make("RoadCreator").AddComponent<RoadCreator>();
		road.道路P = MakePrefab("道路");
		road.波纹P = MakePrefab("波纹", typeof(Animator), typeof(波纹Core));

		Canvas = Make("Canvas");
		UI_Start ui = Canvas.AddComponent<UI_Start>();
		UITextManger texts = Canvas.AddComponent<UITextManger>();
		texts.中文字体 = Asset<Font>("中文字体");
		texts.中文标题 = Asset<Sprite>("中文标题");
		texts.英文标题 = Asset<Sprite>("英文标题");
		texts.中文去广告 = Asset<Sprite>("中文去广告");
		texts.英文去广告 = Asset<Sprite>("英文去广告");

		// The chained assignment gives UI_Start its field and also keeps the object as the parent
		// for the texts below.
		GameObject title = ui.世界界面 = Make("世界界面", parent: Canvas);
		texts.标题 = Make("标题", parent: title).AddComponent<Image>();
		texts.世界界面最高分 = ui.世界界面最高分 = MakeText(title, "最高分");
		StartButton = MakeButton(title, "开始按钮", ui.按钮_开始游戏);
		// The same button is kept by the host, UITextManger and UI_Start.
		NoAdsButton = texts.去广告按钮 = ui.去广告按钮 = MakeButton(title, "去广告按钮", ui.按钮_去除广告);
		texts.评分按钮 = MakeText(title, "评分按钮");
		texts.分享按钮 = MakeText(title, "分享按钮");

		GameObject play = ui.游戏界面 = Make("游戏界面", parent: Canvas);
		ui.分数 = MakeText(play, "分数");
		ui.血条 = Make("血条", parent: play).AddComponent<Image>();
		ui.血条.gameObject.AddComponent<Animator>();
		texts.速度等级 = ui.速度等级 = MakeText(play, "速度等级");
		texts.游戏界面等级提升 = ui.游戏界面等级提升 = MakeText(play, "等级提升");
		// These panels start inactive, so Status and Click treat them as off screen until the game
		// activates them.
		ui.游戏界面等级提升.gameObject.SetActive(false);
		play.SetActive(false);

		GameObject fail = ui.失败界面 = Make("失败界面", parent: Canvas);
		ui.失败界面分数 = MakeText(fail, "分数");
		texts.最高分 = MakeText(fail, "最高分标签");
		ui.失败界面最高分 = MakeText(fail, "最高分");
		texts.总分 = MakeText(fail, "总分标签");
		ui.失败界面总分 = MakeText(fail, "总分");
		RestartButton = MakeButton(fail, "重新开始按钮", ui.按钮_重新开始);
		fail.SetActive(false);

		GameObject adPanel = ui.自己广告面板 = Make("自己广告面板", parent: Canvas);
		AdsManager ads = Canvas.AddComponent<AdsManager>();
		// The ad button gets no handler here, so clicking it runs only listeners that are added to
		// it later.
		AdButton = ads.广告跳转按钮 = MakeButton(adPanel, "广告跳转按钮", null);
		adPanel.SetActive(false);

		Canvas.AddComponent<TouchControl>();
		Canvas.AddComponent<IOS内购>();
		Canvas.AddComponent<IOSGameCenter>();
		// ErrMessage's text hangs directly under Canvas, so Status treats it as a panel of its
		// own.
		Canvas.AddComponent<ErrMessage>().txtErr = MakeText(Canvas, "ErrMessage");
	}
}
