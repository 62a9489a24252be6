using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program anew: the stand-in engine emptied, AppController at its defaults.
/// Objects are made as a scene holds them and driven through the engine's frame loop.
/// </summary>
public abstract class GameTest {

	// AppController's fields as the program starts, read before any test runs.
	static readonly Dictionary<FieldInfo, object> defaults = typeof(AppController)
		.GetFields(BindingFlags.Public | BindingFlags.Static).ToDictionary(f => f, f => f.GetValue(null));

	protected GameTest() {
		Engine.Reset();
		foreach (KeyValuePair<FieldInfo, object> field in defaults)
			field.Key.SetValue(null, field.Value);
		// The first scene's click sound; its Awake runs in the test's first frame.
		Make("soundpool").AddComponent<SoundPoolInit>();
	}

	/// <summary>An object at a world position; with a width, a box collider of that size.</summary>
	protected static GameObject Make(string name, float x = 0, float y = 0, float width = 0, float height = 1) {
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		if (width > 0)
			g.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		return g;
	}

	/// <summary>A sprite of blank opaque pixels.</summary>
	protected static Sprite Blank(int width, int height) {
		Texture2D texture = new Texture2D(width, height);
		texture.SetPixels(Enumerable.Repeat(Color.white, width * height).ToArray());
		return Sprite.Create(texture, new Rect(0, 0, width, height), new Vector2(0.5f, 0.5f), 100);
	}

	/// <summary>AddComponent for a script type that a test names in its data.</summary>
	protected static MonoBehaviour Add(GameObject g, System.Type script) =>
		(MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(g, null);

	protected static Vector2 ScreenPoint(float x, float y) => Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));

	protected static Vector2 ScreenPoint(GameObject g) => Camera.main.WorldToScreenPoint(g.transform.position);

	/// <summary>A click on the object, in a frame of its own.</summary>
	protected static void Tap(GameObject g) {
		Engine.Click(ScreenPoint(g));
	}
}
