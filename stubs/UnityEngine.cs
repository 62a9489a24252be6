// Stand-in for the Unity engine (UnityEngine): not the engine, which can't run here, but the
// members that the game's scripts call, behaving as the engine does for them, so that the scripts
// really run. Engine, at the bottom, is the host's part that the real engine plays itself: it runs
// frames and feeds them input. Objects live in one list; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		/// <summary>Removes a GameObject and its children at once; null is ignored.</summary>
		public static void Destroy(Object obj) {
			if (obj is GameObject g) {
				g.transform.SetParent(null);
				GameObject.all.RemoveAll(o => o.transform.IsWithin(g.transform));
			}
		}

		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).kept = true;
		}
	}

	public sealed class GameObject : Object {
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public int layer;

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			all.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public Collider2D collider2D => GetComponent<Collider2D>();
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		internal bool survivesLoad => kept || transform.parent != null && transform.parent.gameObject.survivesLoad;

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value) {
			active = value;
		}

		/// <summary>Calls the method of that name, private ones too, on each component.</summary>
		public void SendMessage(string methodName) {
			bool received = false;
			foreach (Component c in components)
				received |= Engine.Send(c, methodName);
			if (!received)
				Debug.Log("Error: SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>Active objects only, as in the engine.</summary>
		public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Collider2D collider2D => gameObject.collider2D;
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public static void print(object message) {
			Debug.Log(message);
		}
	}

	/// <summary>World position only: a child keeps its own position and follows its parent's activity.</summary>
	public class Transform : Component {
		readonly List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Transform parent { get; private set; }

		public void SetParent(Transform newParent) {
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
		}

		public Transform GetChild(int index) => children[index];

		internal bool IsWithin(Transform ancestor) {
			for (Transform t = this; t != null; t = t.parent)
				if (t == ancestor) return true;
			return false;
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1, 1);
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		public override string ToString() => "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")";
	}

	/// <summary>Flat, as the 2D colliders use it: only x and y count.</summary>
	public struct Bounds {
		public Vector3 min, max;
		public Bounds(Vector3 center, Vector3 size) {
			min = new Vector3(center.x - size.x / 2, center.y - size.y / 2, center.z);
			max = new Vector3(center.x + size.x / 2, center.y + size.y / 2, center.z);
		}
		public bool Contains(Vector3 p) => p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y;
		public bool Intersects(Bounds o) => min.x <= o.max.x && o.min.x <= max.x && min.y <= o.max.y && o.min.y <= max.y;
	}

	public struct LayerMask {
		public int value;
		public static implicit operator int(LayerMask mask) => mask.value;
		public static implicit operator LayerMask(int value) => new LayerMask { value = value };
	}

	public abstract class Collider2D : Behaviour {
		public abstract Bounds bounds { get; }
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);
		public override Bounds bounds => new Bounds(transform.position, size);
	}

	/// <summary>Enabled colliders of active objects, in the order the objects were made.</summary>
	public static class Physics2D {
		static IEnumerable<Collider2D> At(Vector2 point, int layerMask) =>
			GameObject.all.Where(g => g.activeInHierarchy && (layerMask & 1 << g.layer) != 0)
				.SelectMany(g => g.components.OfType<Collider2D>())
				.Where(c => c.enabled && c.bounds.Contains(point));

		public static Collider2D OverlapPoint(Vector2 point) => At(point, -1).FirstOrDefault();
		public static Collider2D OverlapPoint(Vector2 point, LayerMask layerMask) => At(point, layerMask).FirstOrDefault();
		public static Collider2D[] OverlapPointAll(Vector2 point) => At(point, -1).ToArray();
	}

	/// <summary>Orthographic at the origin: 100 screen pixels a world unit, the screen's centre at (0, 0).</summary>
	public class Camera {
		public static Camera main { get; } = new Camera();
		public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3((p.x - Screen.width / 2f) / 100, (p.y - Screen.height / 2f) / 100, 0);
		public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(p.x * 100 + Screen.width / 2f, p.y * 100 + Screen.height / 2f, 0);
	}

	/// <summary>The phone's screen in pixels; the host may set another phone's size.</summary>
	public static class Screen {
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 800;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode { Escape }

	/// <summary>This frame's input, set by the host; a touch also moves mousePosition, as on a phone.</summary>
	public static class Input {
		internal static bool mouseDown;
		internal static Touch[] touches = new Touch[0];
		internal static KeyCode? key;
		public static Vector3 mousePosition { get; internal set; }
		public static int touchCount => touches.Length;
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetKey(KeyCode code) => key == code;
		public static bool GetKey(string name) => key?.ToString().ToLowerInvariant() == name;
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application {
		internal static int pendingLevel = -1;
		public static int loadedLevel { get; internal set; }
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(int index) {
			pendingLevel = index;
		}

		public static void Quit() {
			Engine.quit = true;
		}

		public static void OpenURL(string url) {
			Engine.openedURL = url;
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static bool HasKey(string key) => ints.ContainsKey(key);
		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void Save() { }
	}

	public static class Debug {
		public static void Log(object message) {
			Engine.log.Add(message?.ToString());
		}
	}

	public static class Mathf {
		public static int FloorToInt(float f) => (int)Math.Floor(f);
		public static int CeilToInt(float f) => (int)Math.Ceiling(f);
	}

	public static class Time {
		public static float timeScale = 1;
	}

	/// <summary>Keeps the triggers set; the host sends the animations' events by name.</summary>
	public class Animator : Behaviour {
		public readonly List<string> triggers = new List<string>();
		public void SetTrigger(string name) { triggers.Add(name); }
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Sprite : Object {
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) => new Sprite { texture = texture, rect = rect };
	}

	public enum TextureFormat { ARGB32 }

	/// <summary>Keeps its pixels, row by row from the bottom; a new one is fully transparent.</summary>
	public class Texture2D : Object {
		readonly Color[] pixels;
		public int width { get; }
		public int height { get; }

		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }

		public Color GetPixel(int x, int y) => pixels[y * width + x];
		public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }
		public void SetPixels(Color[] colors) { colors.CopyTo(pixels, 0); }
		public void Apply() { }

		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight) {
			Color[] block = new Color[blockWidth * blockHeight];
			for (int row = 0; row < blockHeight; row++)
				Array.Copy(pixels, (y + row) * width + x, block, row * blockWidth, blockWidth);
			return block;
		}
	}

	public class GUIStyleState {
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle {
		public string name;
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
	}

	public class GUISkin : Object {
		public GUIStyle label = new GUIStyle { name = "label" };
		public GUIStyle[] customStyles = new GUIStyle[0];
		public GUIStyle GetStyle(string styleName) => styleName == label.name ? label : Array.Find(customStyles, s => s.name == styleName);
	}

	/// <summary>GUI space has y from the top, inside the open group; labels drawn are kept in Engine.labels.</summary>
	public static class GUI {
		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		static Vector2 origin => groups.Count == 0 ? new Vector2(0, 0) : groups.Peek();

		public static void BeginGroup(Rect position, string text, GUIStyle style) {
			groups.Push(new Vector2(origin.x + position.x, origin.y + position.y));
		}

		public static void EndGroup() {
			groups.Pop();
		}

		public static void Label(Rect position, string text, GUIStyle style) {
			Engine.labels.Add(text);
		}

		/// <summary>True when this frame's click falls inside the button.</summary>
		public static bool Button(Rect position, string text, GUIStyle style) {
			Vector2 click = new Vector2(Input.mousePosition.x - origin.x, Screen.height - Input.mousePosition.y - origin.y);
			return Input.GetMouseButtonDown(0) && position.Contains(click);
		}
	}

	/// <summary>
	/// The host's part: the engine's frame loop and what a run reads back. One Frame runs Awake once
	/// for each script on an active object (all of them before any Start), Start once before a
	/// script's first Update, Update, then OnGUI, each only where the object is active in the
	/// hierarchy; then a pending LoadLevel destroys every object not kept by DontDestroyOnLoad.
	/// </summary>
	public static class Engine {
		public static readonly List<string> log = new List<string>();
		public static readonly List<string> labels = new List<string>();
		public static bool quit;
		public static string openedURL;

		public static void Frame() {
			List<MonoBehaviour> scripts = GameObject.all.Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (string message in new[] { "Awake", "Start", "Update", "OnGUI" }) {
				if (message == "OnGUI") labels.Clear();
				foreach (MonoBehaviour script in scripts) {
					if (!GameObject.all.Contains(script.gameObject) || !script.gameObject.activeInHierarchy) continue;
					if (message == "Awake") { if (script.awoken) continue; script.awoken = true; }
					if (message == "Start") { if (script.started) continue; script.started = true; }
					Send(script, message);
				}
			}
			ClearInput();
			if (Application.pendingLevel >= 0) {
				GameObject.all.RemoveAll(g => !g.survivesLoad);
				Application.loadedLevel = Application.pendingLevel;
				Application.pendingLevel = -1;
			}
		}

		/// <summary>A frame with a click (the left button pressed) at a screen point.</summary>
		public static void Click(Vector2 screenPoint) {
			Input.mousePosition = screenPoint;
			Input.mouseDown = true;
			Frame();
		}

		/// <summary>A frame with one finger at a screen point.</summary>
		public static void TouchAt(Vector2 screenPoint, TouchPhase phase) {
			Input.mousePosition = screenPoint;
			Input.touches = new[] { new Touch { position = screenPoint, phase = phase } };
			Frame();
		}

		/// <summary>A frame with a key held.</summary>
		public static void Press(KeyCode key) {
			Input.key = key;
			Frame();
		}

		/// <summary>A new start of the program: no objects, no stored preferences.</summary>
		public static void Reset() {
			ClearInput();
			GameObject.all.Clear();
			PlayerPrefs.ints.Clear();
			log.Clear();
			labels.Clear();
			quit = false;
			openedURL = null;
			Application.pendingLevel = -1;
			Application.loadedLevel = 0;
			Time.timeScale = 1;
			Screen.width = 1280;
			Screen.height = 800;
		}

		static void ClearInput() {
			Input.mouseDown = false;
			Input.touches = new Touch[0];
			Input.key = null;
		}

		internal static bool Send(Component component, string message) {
			MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
			return method != null;
		}
	}
}
