// Stand-in for the Unity engine, which does not run here: this is not Unity's code and does not rebuild it.
// It holds only what the game's scripts, AutoFade and the example call, and plays the engine's part
// plainly: objects and their scripts, frames and coroutines, clicks, PlayerPrefs in memory and level
// loads. Engine, at the bottom, is the stand-in's own: it runs frames and clicks for the example and tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// An object that a level load dropped compares equal to null, as in the engine.
		internal virtual bool gone { get { return false; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.gone; }
		public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static void DontDestroyOnLoad(Object target)
		{
			Engine.kept.Add(target as GameObject ?? ((Component)target).gameObject);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		internal override bool gone { get { return !Engine.objects.Contains(this); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.name == name); }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		// Awake runs at once, as when the engine adds a script.
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Call(component, "Awake");
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool gone { get { return gameObject.gone; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material material;
		public bool enabled = true;
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
	}

	public class AudioClip : Object { }
	public class GUISkin : Object { }
	public class Texture2D : Object { public static Texture2D whiteTexture = new Texture2D(); }
	public class TextMesh : Component { public string text; }

	public class AudioSource : Component
	{
		public AudioClip clip;

		// There is no speaker: the console says which clip plays.
		public void Play() { Console.WriteLine(name + " plays " + (clip == null ? "no clip" : clip.name)); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		Dictionary<IEnumerator, float> routines = new Dictionary<IEnumerator, float>();

		public void StartCoroutine(IEnumerator routine) { Step(routine); }

		// Runs a coroutine to its next yield: null waits a frame, WaitForSeconds waits that long.
		void Step(IEnumerator routine)
		{
			routines.Remove(routine);
			if (routine.MoveNext()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				routines[routine] = Time.time + (wait == null ? Engine.step : wait.seconds);
			}
		}

		internal void Resume()
		{
			foreach (IEnumerator routine in routines.Keys.ToList()) {
				if (Time.time >= routines[routine]) Step(routine);
			}
		}

		public static void print(object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// Orthographic, one world unit to a screen pixel, looking along +z from the camera's position.
	public class Camera : Component
	{
		public static Camera main { get { return Engine.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }

		public Ray ScreenPointToRay(Vector3 point)
		{
			Vector3 at = transform.position;
			return new Ray { origin = new Vector3(at.x + point.x, at.y + point.y, at.z) };
		}
	}

	// Every ray runs along +z.
	public struct Ray { public Vector3 origin; }
	public struct RaycastHit { public Transform transform; }

	public static class Physics
	{
		// The nearest box ahead of the ray that holds it; a box is centred on position and sized by localScale.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			Vector3 o = ray.origin;
			hit = new RaycastHit();
			foreach (GameObject g in Engine.objects.OrderBy(g => g.transform.position.z - g.transform.localScale.z / 2)) {
				Vector3 p = g.transform.position, s = g.transform.localScale;
				if (Math.Abs(o.x - p.x) <= s.x / 2 && Math.Abs(o.y - p.y) <= s.y / 2 && p.z - s.z / 2 >= o.z) {
					hit.transform = g.transform;
					return true;
				}
			}
			return false;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool down, up;
		public static bool GetMouseButtonDown(int button) { return down; }
		public static bool GetMouseButtonUp(int button) { return up; }
	}

	public static class GUI
	{
		public static Color color = new Color(1, 1, 1, 1);

		// True in the frame in which the mouse is released inside the rectangle; GUI y grows down from the top.
		public static bool Button(Rect r, string text)
		{
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return Input.up && x >= r.x && x <= r.x + r.width && y >= r.y && y <= r.y + r.height;
		}

		// There is no renderer: nothing is drawn.
		public static void DrawTexture(Rect position, Texture2D image) { }
	}

	// Stands in for the phone's keyboard: the typed text is one line of standard input.
	public class TouchScreenKeyboard
	{
		public string text;
		public static TouchScreenKeyboard Open(string text) { return new TouchScreenKeyboard { text = Console.ReadLine() ?? text }; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) { return values.GetValueOrDefault(key) is int value ? value : 0; }
		public static string GetString(string key) { return values.GetValueOrDefault(key) as string ?? ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		public static void Quit() { Console.WriteLine("Quit"); Engine.quit = true; }

		// Drops every object that DontDestroyOnLoad does not keep, then builds the level as its scene would.
		public static void LoadLevel(int level)
		{
			Engine.objects.RemoveAll(o => !Engine.kept.Contains(o));
			loadedLevel = level;
			Engine.levelBuilder?.Invoke(level);
		}
	}

	public static class Time { public static float time { get; internal set; } }

	public static class Screen { public static int width = 1600, height = 900; }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	// The stand-in's own, no engine type: runs frames and clicks for the example and the tests.
	public static class Engine
	{
		public const float step = 1f / 64;
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> kept = new List<GameObject>();
		public static Action<int> levelBuilder;
		public static bool quit;

		internal static void Call(Component script, string method)
		{
			script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
		}

		// Start for scripts not yet started, then Update, coroutines and OnGUI; then time moves on.
		// Objects made during a frame join the next one.
		public static void Frame()
		{
			List<MonoBehaviour> scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour s in scripts) if (!s.started && !s.gone) { s.started = true; Call(s, "Start"); }
			foreach (MonoBehaviour s in scripts) if (!s.gone) Call(s, "Update");
			foreach (MonoBehaviour s in scripts) if (!s.gone) s.Resume();
			foreach (MonoBehaviour s in scripts) if (!s.gone) Call(s, "OnGUI");
			Time.time += step;
		}

		public static void Run(float seconds)
		{
			for (float end = Time.time + seconds; Time.time < end; ) Frame();
		}

		// The button is down in one frame and up in the next.
		public static void Press(Vector3 point) { Input.mousePosition = point; Input.down = true; Frame(); Input.down = false; }
		public static void Release(Vector3 point) { Input.mousePosition = point; Input.up = true; Frame(); Input.up = false; }
		public static void Click(Vector3 point) { Press(point); Release(point); }

		// A new world: no objects, no keys, time 0, level 0.
		public static void Reset()
		{
			objects.Clear();
			kept.Clear();
			PlayerPrefs.DeleteAll();
			Time.time = 0;
			Application.loadedLevel = 0;
			levelBuilder = null;
			quit = false;
		}
	}
}
