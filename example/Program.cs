// The start: plays the engine's part, and no more, for one round of the main path as a player
// runs it. Each level is built from the real scripts as its scene would hold them, with blank
// placeholder art, then tapped through; the output says what the scripts did.
using System;
using System.Linq;
using UnityEngine;

static class Program {

	/// <summary>
	/// How many of the phone activity's recorded calls are printed already, so each Tap prints only
	/// the calls its own frames added.
	/// </summary>
	static int callsShown;

	/// <summary>An object at a world position; with a width, a box collider of that size.</summary>
	static GameObject Make(string name, float x, float y, float width = 0, float height = 1, Transform parent = null) {
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		g.transform.SetParent(parent);
		if (width > 0)
			g.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		return g;
	}

	/// <summary>
	/// Maps the world position through the camera: world (5, 3) on the 1280 x 800 screen gives
	/// (1140, 700). It clicks there for one frame, then runs one frame without input. It reads
	/// SoundPoolInit.activity, so SoundPoolInit's Awake must have run in an earlier frame.
	/// </summary>
	static void Tap(GameObject g) {
		Console.WriteLine("tap " + g.name);
		Engine.Click(Camera.main.WorldToScreenPoint(g.transform.position));
		Engine.Frame();
		foreach (string call in SoundPoolInit.activity.calls.Skip(callsShown))
			Console.WriteLine("  phone: " + call);
		callsShown = SoundPoolInit.activity.calls.Count;
	}

	/// <summary>
	/// A new Texture2D is fully transparent, so every pixel is painted opaque white. Any alpha-0
	/// pixel found later was cleared after this.
	/// </summary>
	static Sprite Blank(int width, int height) {
		Texture2D texture = new Texture2D(width, height);
		texture.SetPixels(Enumerable.Repeat(Color.white, width * height).ToArray());
		return Sprite.Create(texture, new Rect(0, 0, width, height), new Vector2(0.5f, 0.5f), 100);
	}

	static void Main() {
		Console.WriteLine("level 1, the menu");
		Make("counter", 0, 0).AddComponent<GamePlayedCount>();
		Make("soundpool", 0, 0).AddComponent<SoundPoolInit>();
		Make("analytics", 0, 0).AddComponent<GoogleAnalytics>();
		GameObject music = Make("music", 0, 0);
		AudioSource musicSource = music.AddComponent<AudioSource>();
		GameObject soundOff = Make("sound off", 5, 3);
		soundOff.SetActive(false);
		soundscript sound = Make("sound button", 5, 3, 1).AddComponent<soundscript>();
		sound.music = music;
		sound.obj = soundOff;
		GameObject play = Make("play", 0, -1, 2);
		play.AddComponent<playscript>();
		// Runs Awake and Start for every script, so the played count and the music state are read
		// only after it.
		Engine.Frame();
		Console.WriteLine("  games played " + AppController.gamePlayed + ", music playing " + musicSource.isPlaying);
		Tap(sound.gameObject);
		Console.WriteLine("  music playing " + musicSource.isPlaying + ", sound-off sign shown " + soundOff.activeSelf);
		Tap(sound.gameObject);
		Console.WriteLine("  music playing " + musicSource.isPlaying + ", sound-off sign shown " + soundOff.activeSelf);
		// The level asked for loads at the end of the click frame. That removes every object not
		// kept by DontDestroyOnLoad.
		Tap(play);

		Console.WriteLine("level " + Application.loadedLevel + ", a kitchen step: the flour (the steps after it are alike; this one's next button, nextbutton9, goes on to the decoration)");
		GameObject bowl = Make("bowl", 0, 0);
		Animator bowlAnimation = bowl.AddComponent<Animator>();
		AudioSource pour = bowl.AddComponent<AudioSource>();
		GameObject next = Make("next", 5, -3, 1);
		next.AddComponent<nextbutton9>();
		next.SetActive(false);
		flouranim flour = bowl.AddComponent<flouranim>();
		flour.floor = Make("flour", -4, 0, 1);
		flour.obj = next;
		Engine.Frame();
		Tap(flour.floor);
		Console.WriteLine("  triggers set: " + string.Join(", ", bowlAnimation.triggers));
		Console.WriteLine("  the animation's events, as the engine sends them: SoundPlay, Example, SoundStop");
		bowl.SendMessage("SoundPlay");
		Console.WriteLine("  pouring sound playing " + pour.isPlaying);
		bowl.SendMessage("Example");
		bowl.SendMessage("SoundStop");
		Console.WriteLine("  next button shown " + next.activeSelf + ", pouring sound playing " + pour.isPlaying);
		Engine.Frame();
		Tap(next);

		Console.WriteLine("level " + Application.loadedLevel + ", a decoration course: drink, add-on and fruit");
		GUISkin skin = new GUISkin();
		skin.label.normal.background = new Texture2D(600, 300);
		skin.customStyles = new[] { new GUIStyle(), new GUIStyle(), new GUIStyle() };
		skin.customStyles[1].normal.background = new Texture2D(120, 60);
		Make("dialogue", 0, 0).AddComponent<InAppDialogue>().newSkin = skin;
		Make("AdMob", 0, 0).AddComponent<GoogleMobileAdsDemoScript>();
		// A 2 x 1 collider matches the 200 x 100 sprite at 100 pixels a unit, so a tap anywhere on
		// the picture hits it.
		GameObject pancake = Make("pancake", 0, -1, 2, 1);
		pancake.AddComponent<SpriteRenderer>().sprite = Blank(200, 100);
		pancake.AddComponent<Eating>().dummyTexture = new Texture2D(32, 32);
		nextbutton2script finish = Make("next", 5, -3, 1).AddComponent<nextbutton2script>();
		finish.gameObject.AddComponent<SpriteRenderer>().enabled = false;
		finish.collider2D.enabled = false;
		GameObject scroller = Make("scroller", 0, 2);
		// The items will be its children, so while it is inactive they are inactive in the
		// hierarchy. Physics2D then skips their colliders.
		scroller.SetActive(false);
		GameObject menu = Make("menu", -5, 3, 1);
		menu.AddComponent<buttons>().buttonScroller = scroller;
		GameObject[] items = new GameObject[4];
		string[] names = { "drink", "addon", "fruit", "golden fruit" };
		string[] sceneNames = { "drinkatstart", "addonatstart", "fruitatstart", "fruitatstart" };
		GameObject[] listeners = { Make("drinks", 0, 0), Make("addons", 0, 0), Make("fruits", 0, 0) };
		listeners[0].AddComponent<drinksnxtbtn>();
		listeners[1].AddComponent<addonnextbtn>();
		listeners[2].AddComponent<fruitnxtbtn>();
		GameObject[] chosen = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			chosen[i] = Make(sceneNames[i], i - 1, 1);
			chosen[i].AddComponent<SpriteRenderer>();
			chosen[i].SetActive(false);
		}
		for (int i = 0; i < items.Length; i++) {
			// Placed at x = 2i - 3, that is -3, -1, 1 and 3, all at y 2 with 1 x 1 colliders.
			items[i] = Make(names[i], 2 * i - 3, 2, 1, 1, scroller.transform);
			items[i].layer = 8;
			Make(names[i] + " lock", 2 * i - 3, 2, 0, 1, items[i].transform);
			genericscriptfordecoration item = items[i].AddComponent<genericscriptfordecoration>();
			// The first three items need 1 game and golden fruit needs 5; the loop prints whether
			// each is locked.
			item.unlockNumber = i < 3 ? 1 : 5;
			item.parentScroller = scroller;
			item.sceneObject = chosen[Math.Min(i, 2)];
			item.Listener = listeners[Math.Min(i, 2)];
			item.sceneObjectSprite = Blank(50, 50);
			item.eatable = false;
			item.layer = 1 << 8;
		}
		finish.obj1 = chosen[0];
		finish.obj2 = chosen[1];
		finish.obj3 = chosen[2];
		finish.obj4 = pancake;
		Engine.Frame();
		// Golden fruit is tried before the plain fruit. A locked pick takes the dialogue branch,
		// an open one the else branch.
		foreach (int i in new[] { 0, 1, 3, 2 }) {
			if (!scroller.activeSelf)
				Tap(menu);
			Console.WriteLine("  menu open " + scroller.activeSelf + ", " + names[i] + " locked " + items[i].transform.GetChild(0).gameObject.activeSelf);
			Tap(items[i]);
			if (AppController.showPurchaseDialogue) {
				// Engine.labels holds the labels from the latest OnGUI pass. Newlines are dropped
				// so the output stays on one line.
				Console.WriteLine("  dialogue: " + string.Join(" ", Engine.labels).Replace("\n", ""));
				Console.WriteLine("tap the dialogue's OK button");
				// Screen y counts from the bottom, so this is 500 pixels down in GUI space. That
				// is the decoration test's OK click, 10 pixels further right.
				Engine.Click(new Vector2(560, Screen.height - 500));
				Engine.Frame();
				Console.WriteLine("  dialogue open " + AppController.showPurchaseDialogue);
			}
			else
				Console.WriteLine("  " + sceneNames[i] + " shown " + chosen[i].activeSelf + ", menu open " + scroller.activeSelf);
		}
		Console.WriteLine("  drink " + AppController.drinkselect + ", add-on " + AppController.addonselect + ", fruit " + AppController.fruitselect + ", next button shown " + finish.renderer.enabled);
		Tap(finish.gameObject);
		Console.WriteLine("  " + Engine.log.Last(l => l.StartsWith("AdMob")) + "; games played " + AppController.gamePlayed + ", stored " + PlayerPrefs.GetInt("GamePlayed"));

		// Find sees only active objects, and Take(3) drops the repeated fruitatstart, so each
		// carried object is named once.
		Console.WriteLine("level " + Application.loadedLevel + ", eating; carried here: " + string.Join(", ", sceneNames.Take(3).Append("pancake").Where(n => GameObject.Find(n) != null)));
		GameObject eat = Make("eat", -5, -3, 1);
		eat.AddComponent<eatbtn>();
		GameObject home = Make("home", 5, -3, 1);
		home.AddComponent<homebutton>();
		Engine.Frame();
		Tap(eat);
		Console.WriteLine("  eating " + AppController.isEating + ", eat button shown " + eat.activeSelf);
		Tap(pancake);
		Texture2D bitten = pancake.GetComponent<SpriteRenderer>().sprite.texture;
		// Blank painted every pixel opaque, so each alpha-0 pixel counts as bitten. The total is
		// the shown texture's own size.
		int eaten = 0;
		for (int x = 0; x < bitten.width; x++)
			for (int y = 0; y < bitten.height; y++)
				if (bitten.GetPixel(x, y).a == 0) eaten++;
		Console.WriteLine("  pixels bitten off the pancake: " + eaten + " of " + bitten.width * bitten.height);
		Tap(home);
		Console.WriteLine("level " + Application.loadedLevel + " again: the carried objects are gone: " + (GameObject.Find("pancake") == null) + "; eating " + AppController.isEating + ", drink " + AppController.drinkselect);
	}
}
