/*
 * Drives the cake-eating scripts, the win item and the home button through clicks and touches,
 * then reads each bite back from the pixels of the sprite that the cake's renderer shows. The
 * constructor builds one cake shared by every test. Each bite clears a 16 x 16 square to
 * transparent in the shown texture, while the source texture keeps its opaque white pixels.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class EatingTests : GameTest {

	GameObject cake;
	/// <summary>
	/// The sprite's first texture, kept so tests can check that biting leaves its pixels opaque.
	/// </summary>
	Texture2D source;

	/// <summary>A 200 x 100 cake of blank opaque pixels at the centre, with a 16 x 16 fully transparent bite.</summary>
	public EatingTests() {
		cake = Make("pancake", 0, 0, 2, 1);
		Sprite sprite = Blank(200, 100);
		source = sprite.texture;
		cake.AddComponent<SpriteRenderer>().sprite = sprite;
		// The 16 x 16 dummy texture matches the bite size, so one whole bite clears 16 x 16 = 256
		// pixels.
		cake.AddComponent<Eating>().dummyTexture = new Texture2D(16, 16);
		Engine.Frame();
	}

	/// <summary>The screen point over a pixel of the cake, whose bottom left is at (540, 350).</summary>
	static Vector2 Over(int x, int y) => new Vector2(540 + x, 350 + y);

	/// <summary>
	/// Lists every pixel with alpha 0 in the texture the renderer shows now; the cake starts fully
	/// opaque, so each such pixel was bitten.
	/// </summary>
	List<(int x, int y)> Eaten() {
		Texture2D shown = cake.GetComponent<SpriteRenderer>().sprite.texture;
		List<(int, int)> eaten = new List<(int, int)>();
		for (int x = 0; x < shown.width; x++)
			for (int y = 0; y < shown.height; y++)
				if (shown.GetPixel(x, y).a == 0) eaten.Add((x, y));
		return eaten;
	}

	[Fact]
	public void TheEatButtonStartsEatingThenATouchOrAClickOnTheCakeBitesIt() {
		GameObject eat = Make("eat", -5, -3, 1);
		eat.AddComponent<eatbtn>();
		Tap(eat);
		Assert.True(AppController.isEating);
		Assert.False(eat.activeSelf);
		Assert.Equal(new[] { "playSound(0, False)" }, SoundPoolInit.activity.calls);

		Engine.TouchAt(Over(60, 30), TouchPhase.Began);
		// One bite at pixel (60, 30) clears 256 pixels.
		Assert.Equal(256, Eaten().Count);
		Engine.Click(Over(140, 60));
		// The click at (140, 60) is far enough from the first bite that the second square adds
		// another 256 with no overlap.
		Assert.Equal(512, Eaten().Count);
		// The bitten texture is not the source, which still has a white pixel under the first
		// bite.
		Assert.Equal(Color.white, source.GetPixel(60, 30));
	}

	[Fact]
	public void NothingIsBittenBeforeTheEatButton() {
		Engine.TouchAt(Over(60, 30), TouchPhase.Began);
		Engine.Click(Over(60, 30));
		Assert.Empty(Eaten());
	}

	[Fact]
	public void ABiteClearsThePixelsUnderTheFingerOnceAPress() {
		AppController.isEating = true;
		Engine.TouchAt(Over(60, 30), TouchPhase.Began);
		// Only the Began phase bites; moving, holding and lifting the finger add nothing, so the
		// count stays at one square.
		Engine.TouchAt(Over(120, 70), TouchPhase.Moved);
		Engine.TouchAt(Over(120, 70), TouchPhase.Stationary);
		Engine.TouchAt(Over(120, 70), TouchPhase.Ended);
		List<(int x, int y)> eaten = Eaten();
		Assert.Equal(256, eaten.Count);
		// The square reaches 8 pixels left of and below the touch, and 7 right of and above it: 60
		// - 8 = 52 to 60 + 7 = 67, and 30 - 8 = 22 to 30 + 7 = 37.
		Assert.All(eaten, p => Assert.InRange(p.x, 52, 67));
		Assert.All(eaten, p => Assert.InRange(p.y, 22, 37));
		Assert.Equal(1, source.GetPixel(60, 30).a);
	}

	[Fact]
	public void OnAScreenScaledMoreInHeightABiteOnTheCakesCentreBitesItsCentre() {
		// A taller screen changes the scale between screen and cake pixels, yet the cake's centre
		// must still land on pixel (100, 50), giving x 92 to 107 and y 42 to 57.
		Screen.height = 1000;
		AppController.isEating = true;
		Engine.Click(ScreenPoint(cake));
		Assert.All(Eaten(), p => Assert.InRange(p.x, 92, 107));
		Assert.All(Eaten(), p => Assert.InRange(p.y, 42, 57));
		Assert.Equal(256, Eaten().Count);
	}

	[Fact]
	public void ABiteAtTheEdgeStaysInsideTheCake() {
		AppController.isEating = true;
		Engine.Click(Over(1, 1));
		// Near the corner most of the bite falls off the texture; only 64 pixels, all with x and y
		// at most 8, are cleared.
		Assert.Equal(64, Eaten().Count);
		Assert.All(Eaten(), p => Assert.True(p.x <= 8 && p.y <= 8));
	}

	[Fact]
	public void ATapOnAWinItemInItsLayerPlaysItAndCountsIt() {
		Make("background", 3, 0, 4, 4);
		GameObject item = Make("star", 3, 0, 1);
		// The background's larger collider also lies under the tap; the mask 1 << 9 matches only
		// layer 9, so the star is what gets hit.
		item.layer = 9;
		Animator animation = item.AddComponent<Animator>();
		item.AddComponent<wintouch>().layer = 1 << 9;
		Tap(item);
		Tap(item);
		// Every tap fires the trigger again and adds one to varCheck, so two taps give two of
		// each.
		Assert.Equal(new[] { "state", "state" }, animation.triggers);
		Assert.Equal(2, AppController.varCheck);
	}

	[Fact]
	public void HomeDestroysTheCarriedObjectsResetsEveryFlagAndGoesToTheMenu() {
		string[] carried = { "icingAtStart", "syrupAtStart", "cookieAtStart", "addonatstart", "drinkatstart", "fruitatstart", "plateAtStart", "forkAtStart" };
		foreach (string name in carried)
			Object.DontDestroyOnLoad(Make(name));
		Object.DontDestroyOnLoad(cake);
		string[] cleared = { "nextbtnwalacheck", "plates", "forks", "isScroller", "isDialogue", "showPurchaseDialogue", "isEating", "cookieselect", "syrupselect", "icingselect", "addonselect", "drinkselect", "fruitselect" };
		string[] set = { "btn", "chartBoostMainMenu" };
		foreach (string flag in cleared.Concat(set))
			typeof(AppController).GetField(flag).SetValue(null, !set.Contains(flag));
		AppController.varCheck = 3;
		AppController.globalNumber = 7;
		Time.timeScale = 0;
		GameObject home = Make("home", 5, -3, 1);
		home.AddComponent<homebutton>();

		Tap(home);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(new[] { "playSound(0, False)" }, SoundPoolInit.activity.calls);
		Assert.All(carried.Append("pancake"), name => Assert.Null(GameObject.Find(name)));
		Assert.All(cleared.Concat(set), flag => Assert.Equal(set.Contains(flag), typeof(AppController).GetField(flag).GetValue(null)));
		Assert.Equal(0, AppController.varCheck);
		Assert.Equal(0, AppController.globalNumber);
		Assert.Equal(1, Application.loadedLevel);
	}
}
