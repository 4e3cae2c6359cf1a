// Stand-in for the Unity engine (namespace UnityEngine): only the members that the game's scripts call,
// keeping the engine rules that the README lists. No renderer, no audio device, no physics: art and sound
// are named blank placeholders that keep what they are told. The host drives it through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0f) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
	}

	public struct Quaternion { }

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1f, 1f, 1f);
	}

	public enum LogType { Error, Assert, Warning, Log, Exception }
	public enum SystemLanguage { Chinese, English }
	public enum KeyCode { UpArrow = 273, RightArrow = 275, LeftArrow = 276 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// The rotation argument is ignored here, and only a GameObject can be copied. Unity also
		/// applies the rotation and can clone a component together with its object.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Engine.Copy((GameObject)original);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			Engine.Wake(copy);
			return copy;
		}

		// The object goes at the end of the frame.
		public static void Destroy(Object obj) => Engine.destroyed.Add((GameObject)obj);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.scene.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		// At run time Awake runs at once; while the host builds the level it waits for the load.
		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Engine.Wake(this);
			return component;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			Engine.Wake(this);
		}

		// Calls the method by name on every behaviour of the object, private ones too.
		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(behaviour, methodName);
		}

		public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.audio;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent { get; private set; }
		public readonly List<Transform> children = new List<Transform>();

		/// <summary>
		/// Here the transform is not removed from its old parent's children, and a null parent
		/// throws. In Unity, SetParent moves the transform, and null detaches it to the root.
		/// </summary>
		public void SetParent(Transform newParent)
		{
			parent = newParent;
			newParent.children.Add(this);
		}

		/// <summary>
		/// Only a direct child's exact name matches here. Unity's Find also accepts paths separated
		/// by slashes.
		/// </summary>
		public Transform Find(string childName) => children.FirstOrDefault(c => c.gameObject.name == childName);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		// Runs even when the object has been deactivated since (engine rule 4).
		public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));

		// Runs to the first yield at once.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Engine.coroutines.Add((this, routine));
		}

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public Color backgroundColor;
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public int sortingOrder;
		public string sortingLayerName = "Default";
		internal bool visible;
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		public float speed = 1f;
		public List<string> triggers = new List<string>();
		public Dictionary<int, float> layerWeights = new Dictionary<int, float>();
		public void SetTrigger(string name) => triggers.Add(name);
		public void SetLayerWeight(int layerIndex, float weight) => layerWeights[layerIndex] = weight;

		internal override Component Copy()
		{
			Animator copy = (Animator)base.Copy();
			copy.triggers = new List<string>(triggers);
			copy.layerWeights = new Dictionary<int, float>(layerWeights);
			return copy;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1f;
		public bool isPlaying;
		// Every sound started on this source, in order.
		public readonly List<AudioClip> played = new List<AudioClip>();
		public void PlayOneShot(AudioClip oneShot) => played.Add(oneShot);
		public void Stop() => isPlaying = false;

		public void Play()
		{
			isPlaying = true;
			played.Add(clip);
		}
	}

	public class AudioClip : Object { }
	public class Font : Object { }
	public class RuntimeAnimatorController : Object { }

	public class Texture2D : Object
	{
		internal byte[] bytes;
		public int width, height;
		/// <summary>
		/// This returns the downloaded bytes as they are, where Unity encodes the texture's pixels
		/// to JPEG.
		/// </summary>
		public byte[] EncodeToJPG() => bytes;
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		/// <summary>
		/// The rect and pivot are ignored here, and the sprite takes the texture's name.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { name = texture.name, texture = texture };
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed and can be assigned here. Unity reports the device's size and does not
		/// let the game set these.
		/// </summary>
		public static int width = 640, height = 1136;
	}

	public static class Time
	{
		public static float deltaTime, time;
	}

	// What the host holds down or touches this frame.
	public static class Input
	{
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static Touch[] touches = new Touch[0];
		public static bool multiTouchEnabled;
		public static int touchCount => touches.Length;
		public static bool GetKey(KeyCode key) => held.Contains(key);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
		/// <summary>
		/// Here the result never reaches max, whereas Unity's float Range can return max.
		/// </summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Debug
	{
		public static void LogError(object message) => Application.Log(message.ToString(), LogType.Error);
	}

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		static LogCallback logCallback;
		static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "JumpChicken");
		public static int targetFrameRate;
		public static int loadedLevel { get; private set; }
		// No browser here: the URLs that the game opened, for the host to show.
		public static readonly List<string> openedURLs = new List<string>();

		public static string persistentDataPath
		{
			get { Directory.CreateDirectory(dataPath); return dataPath; }
			set { dataPath = value; }
		}

		public static SystemLanguage systemLanguage =>
			(Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("zh") ? SystemLanguage.Chinese : SystemLanguage.English;

		public static void RegisterLogCallback(LogCallback handler) => logCallback = handler;
		internal static void Log(string message, LogType type) => logCallback?.Invoke(message, "", type);
		public static void OpenURL(string url) => openedURLs.Add(url);

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Engine.Load(index);
		}
	}

	// Kept in a file under persistentDataPath, so it lasts between launches.
	public static class PlayerPrefs
	{
		static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

		static Dictionary<string, string> Read() => File.Exists(FilePath)
			? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
			: new Dictionary<string, string>();

		public static string GetString(string key) => Read().TryGetValue(key, out string value) ? value : "";
		public static int GetInt(string key) => int.TryParse(GetString(key), out int value) ? value : 0;
		public static void SetInt(string key, int value) => SetString(key, value.ToString());

		public static void SetString(string key, string value)
		{
			Dictionary<string, string> prefs = Read();
			prefs[key] = value;
			File.WriteAllText(FilePath, JsonSerializer.Serialize(prefs));
		}
	}

	// What the host registers, else a named blank placeholder of the asked type.
	public static class Resources
	{
		public static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();

		public static T Load<T>(string path) where T : Object
		{
			// A path that is not registered gives a blank placeholder of the asked type here, or
			// null when a GameObject is asked for. Unity returns null whenever nothing is found at
			// the path.
			if (registered.TryGetValue(path, out Object found) || typeof(T) == typeof(GameObject))
				return (T)found;
			T placeholder = (T)Activator.CreateInstance(typeof(T));
			placeholder.name = path;
			return placeholder;
		}
	}

	// http through HttpClient (which honours http_proxy); file:// reads the file.
	public class WWW
	{
		readonly string url;
		readonly Task<(byte[] data, string error)> download;

		public WWW(string url)
		{
			this.url = url;
			download = url.StartsWith("file://") ? Task.FromResult(ReadFile("/" + url.Substring(7).TrimStart('/'))) : Get(url);
		}

		static (byte[], string) ReadFile(string path)
		{
			try { return (File.ReadAllBytes(path), null); }
			catch (Exception e) { return (null, e.Message); }
		}

		static async Task<(byte[], string)> Get(string url)
		{
			try
			{
				using HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
				HttpResponseMessage response = await http.GetAsync(url);
				byte[] data = await response.Content.ReadAsByteArrayAsync();
				return response.IsSuccessStatusCode ? (data, null) : (data, (int)response.StatusCode + " " + response.ReasonPhrase);
			}
			catch (Exception e) { return (null, e.Message); }
		}

		internal void Wait() => download.Wait();
		public bool isDone => download.IsCompleted;
		public string error => download.Result.error;
		public string text => Encoding.UTF8.GetString(download.Result.data ?? new byte[0]);
		public Texture2D texture => new Texture2D { name = url, bytes = download.Result.data };
	}

	// The host's side of the engine: the level's builder, loading, and the frames.
	public static class Engine
	{
		public static readonly List<GameObject> scene = new List<GameObject>();
		public static readonly List<Action> levels = new List<Action>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static readonly List<(MonoBehaviour owner, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static bool building;

		// The host builds the scene; then Awake runs on every behaviour of its active objects.
		internal static void Load(int level)
		{
			scene.Clear();
			destroyed.Clear();
			invokes.Clear();
			coroutines.Clear();
			building = true;
			levels[level]();
			building = false;
			foreach (GameObject o in scene.ToList())
				Wake(o);
		}

		// A prefab is kept out of the scene.
		public static GameObject Prefab(GameObject original)
		{
			Remove(original);
			return original;
		}

		internal static GameObject Copy(GameObject original)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
			copy.transform.position = original.transform.position;
			foreach (Component component in original.components)
			{
				Component c = component.Copy();
				c.gameObject = copy;
				copy.components.Add(c);
			}
			foreach (Transform child in original.transform.children)
				Copy(child.gameObject).transform.SetParent(copy.transform);
			return copy;
		}

		internal static void Wake(GameObject o)
		{
			if (building || !o.activeInHierarchy || !scene.Contains(o))
				return;
			foreach (MonoBehaviour behaviour in o.components.OfType<MonoBehaviour>().ToList())
			{
				if (!behaviour.awoken)
				{
					behaviour.awoken = true;
					Call(behaviour, "Awake");
				}
			}
			foreach (Transform child in o.transform.children.ToList())
				Wake(child.gameObject);
		}

		static void Remove(GameObject o)
		{
			scene.Remove(o);
			foreach (Transform child in o.transform.children)
				Remove(child.gameObject);
		}

		static IEnumerable<MonoBehaviour> Live() => scene.Where(o => o.activeInHierarchy)
			.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled && b.awoken).ToList();

		internal static void Call(MonoBehaviour behaviour, string name)
		{
			(Type, string) key = (behaviour.GetType(), name);
			if (!methods.TryGetValue(key, out MethodInfo method))
				methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try { method?.Invoke(behaviour, null); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}

		// One frame: Start before a behaviour's first Update, Update, coroutines, Invokes,
		// visibility to the main camera, then what was destroyed goes.
		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (MonoBehaviour b in Live().Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in Live().Where(b => b.started))
				Call(b, "Update");
			coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy || !scene.Contains(c.owner.gameObject));
			// A coroutine that yielded a WWW blocks the whole frame until the download ends. Unity
			// instead resumes it on a later frame without holding up others.
			foreach ((MonoBehaviour owner, IEnumerator routine) c in coroutines.ToList())
			{
				(c.routine.Current as WWW)?.Wait();
				if (!c.routine.MoveNext())
					coroutines.Remove(c);
			}
			foreach ((MonoBehaviour owner, string method, float time) i in invokes.Where(i => i.time <= Time.time).ToList())
			{
				invokes.Remove(i);
				if (scene.Contains(i.owner.gameObject))
					Call(i.owner, i.method);
			}
			SendVisibility();
			foreach (GameObject o in destroyed)
				Remove(o);
			destroyed.Clear();
		}

		// OnBecameVisible / OnBecameInvisible when a sprite's position enters or leaves the main camera's view.
		static void SendVisibility()
		{
			Camera camera = Camera.main;
			if (camera == null)
				return;
			Vector3 c = camera.transform.position;
			float halfHeight = camera.orthographicSize, halfWidth = halfHeight * Screen.width / Screen.height;
			foreach (GameObject o in scene.Where(o => o.activeInHierarchy).ToList())
			{
				SpriteRenderer renderer = o.GetComponent<SpriteRenderer>();
				if (renderer == null)
					continue;
				Vector3 p = o.transform.position;
				bool seen = Math.Abs(p.x - c.x) <= halfWidth && Math.Abs(p.y - c.y) <= halfHeight;
				if (seen != renderer.visible)
				{
					renderer.visible = seen;
					o.SendMessage(seen ? "OnBecameVisible" : "OnBecameInvisible");
				}
			}
		}
	}
}
