/*
 * Checks the decoration step's scripts by building small scenes with the Make, Add, Tap and Blank
 * helpers, running frames through Engine, and reading back AppController's static flags, the phone
 * activity's recorded calls, Engine.labels, Application.loadedLevel and PlayerPrefs. Item builds
 * the shared pick fixture: an open scroller, one item, a hidden edible decoration and a listener
 * of the given type. The theories take script types and AppController field names as data, so
 * those fields are found and set through reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class DecorationTests : GameTest {

	/// <summary>
	/// Set by Item, so a test body can check the menu and the decoration after its taps.
	/// </summary>
	GameObject scroller, chosen;
	Sprite decoration = Blank(20, 10);

	/// <summary>
	/// A flag name that matches no public AppController field gives a null FieldInfo, and the call
	/// throws instead of setting anything.
	/// </summary>
	static void Set(string flag, bool value) {
		typeof(AppController).GetField(flag).SetValue(null, value);
	}

	/// <summary>An open scroller holding one item on layer 8, its lock icon as child 0; the chosen decoration is edible.</summary>
	genericscriptfordecoration Item(int unlockNumber, Type listener) {
		// Unlike the example's menu, this scroller starts open, so the item's collider is hit at
		// once. The decoration waits hidden at (0, -1) and the item sits on layer 8, matching the
		// 1 << 8 mask.
		scroller = Make("scroller", 0, 2);
		GameObject item = Make("item", 0, 2, 1);
		item.transform.SetParent(scroller.transform);
		item.layer = 8;
		// Made with no collider and parented first, so it is child 0, the one Locked reads.
		Make("lock").transform.SetParent(item.transform);
		chosen = Make("syrupAtStart", 0, -1, 2);
		chosen.AddComponent<SpriteRenderer>();
		chosen.AddComponent<Eating>().dummyTexture = new Texture2D(4, 4);
		chosen.SetActive(false);
		genericscriptfordecoration pick = item.AddComponent<genericscriptfordecoration>();
		pick.unlockNumber = unlockNumber;
		pick.parentScroller = scroller;
		pick.sceneObject = chosen;
		pick.Listener = Make("listener");
		Add(pick.Listener, listener);
		pick.sceneObjectSprite = decoration;
		pick.layer = 1 << 8;
		// Set as if a menu button had opened the scroller, so a test can see a pick clear it.
		AppController.isSelectionDialogue = true;
		return pick;
	}

	static bool Locked(genericscriptfordecoration item) => item.transform.GetChild(0).gameObject.activeSelf;

	[Fact]
	public void TheMenuButtonOpensItsScrollerButNotWhileAnotherMenuIsOpen() {
		GameObject first = Make("first scroller"), second = Make("second scroller");
		first.SetActive(false);
		second.SetActive(false);
		GameObject firstButton = Make("first", -5, 3, 1), secondButton = Make("second", 5, 3, 1);
		firstButton.AddComponent<buttons>().buttonScroller = first;
		secondButton.AddComponent<buttons>().buttonScroller = second;
		Tap(firstButton);
		Assert.True(first.activeSelf);
		Assert.True(AppController.isSelectionDialogue);
		Assert.Equal(new[] { "playSound(0, False)" }, SoundPoolInit.activity.calls);

		Tap(secondButton);
		Assert.False(second.activeSelf);
	}

	[Fact]
	public void TheCategoryListenerShowsOneListAlone() {
		GameObject[] lists = { Make("a"), Make("b"), Make("c") };
		ScrollerCategoryListener categories = Make("categories").AddComponent<ScrollerCategoryListener>();
		categories.accessoryScrollerList = lists;
		lists[1].SetActive(false);
		// Index 1 starts hidden and ends shown; 0 and 2 start shown and end hidden.
		categories.IndexRecieved(1);
		Assert.Equal(new[] { false, true, false }, lists.Select(l => l.activeSelf));
	}

	[Theory]
	[InlineData(typeof(syrupnextbtn), "syrupselect")]
	[InlineData(typeof(icingnextbtn), "icingselect")]
	[InlineData(typeof(cookienextbtn), "cookieselect")]
	[InlineData(typeof(drinksnxtbtn), "drinkselect")]
	[InlineData(typeof(addonnextbtn), "addonselect")]
	[InlineData(typeof(fruitnxtbtn), "fruitselect")]
	[InlineData(typeof(platenxtbtn), "plates")]
	[InlineData(typeof(forknxtbtn), "forks")]
	public void AnUnlockedPickShowsItsDecorationEdibleSetsTheListenersFlagAndClosesTheMenu(Type listener, string flag) {
		// With 3 games played, an item needing 3 is open.
		AppController.gamePlayed = 3;
		genericscriptfordecoration item = Item(3, listener);
		Engine.Frame();
		Assert.False(Locked(item));

		Tap(item.gameObject);
		Assert.True(chosen.activeSelf);
		Texture2D shown = chosen.GetComponent<SpriteRenderer>().sprite.texture;
		// A copy, not the same texture, yet with equal pixels over the whole 20 x 10 area.
		Assert.NotSame(decoration.texture, shown);
		Assert.Equal(decoration.texture.GetPixels(0, 0, 20, 10), shown.GetPixels(0, 0, 20, 10));
		Assert.True((bool)typeof(AppController).GetField(flag).GetValue(null));
		Assert.False(scroller.activeSelf);
		Assert.False(AppController.isSelectionDialogue);
	}

	void Dialogue() {
		GUISkin skin = new GUISkin();
		skin.label.normal.background = new Texture2D(600, 300);
		skin.customStyles = new[] { new GUIStyle(), new GUIStyle(), new GUIStyle() };
		skin.customStyles[1].normal.background = new Texture2D(120, 60);
		Make("dialogue").AddComponent<InAppDialogue>().newSkin = skin;
	}

	[Fact]
	public void APickOneGameTooSoonOpensTheUnlockDialogueWhoseOkButtonClosesIt() {
		// 3 games played against 4 needed leaves the item locked, and 4 - 3 = 1 matches the
		// dialogue's "1 more".
		AppController.gamePlayed = 3;
		Dialogue();
		genericscriptfordecoration item = Item(4, typeof(syrupnextbtn));
		Engine.Frame();
		Assert.True(Locked(item));

		Tap(item.gameObject);
		Assert.False(chosen.activeSelf);
		Assert.False(AppController.syrupselect);
		Assert.Equal(new[] { "Make 1 more CAKE\n to unlock this item" }, Engine.labels);

		// The panel is centred, raised by 40; OK sits at (200, 280) inside it, in GUI space from the top.
		Engine.Click(new Vector2(340 + 210, Screen.height - (210 + 290)));
		Assert.False(AppController.showPurchaseDialogue);
		Assert.False(AppController.isDialogue);
		// The OnGUI pass clears the labels; none is drawn once the dialogue is closed.
		Engine.Frame();
		Assert.Empty(Engine.labels);
	}

	[Theory]
	[InlineData(typeof(scriptonnextbtn), 13, "syrupselect", "icingselect", "cookieselect")]
	[InlineData(typeof(nextbutton10), 12, "plates", "forks")]
	[InlineData(typeof(nextbutton2script), 14, "drinkselect", "addonselect", "fruitselect")]
	public void ACourseButtonStaysHiddenUntilEveryChoiceIsMadeThenCarriesThemOn(Type script, int level, params string[] flags) {
		Make("AdMob").AddComponent<GoogleMobileAdsDemoScript>();
		GameObject next = Make("next", 5, -3, 1);
		SpriteRenderer shown = next.AddComponent<SpriteRenderer>();
		shown.enabled = false;
		next.collider2D.enabled = false;
		MonoBehaviour button = Add(next, script);
		List<GameObject> carried = new List<GameObject>();
		// Fills obj1, obj2 and so on for as long as the script has a public field of that name, so
		// each course gets its own count.
		for (int i = 1; script.GetField("obj" + i) is FieldInfo field; i++) {
			carried.Add(Make("chosen " + i));
			field.SetValue(button, carried.Last());
		}
		// Every flag but the first is set, leaving exactly one choice missing.
		foreach (string flag in flags.Skip(1))
			Set(flag, true);
		Tap(next);
		Assert.False(shown.enabled);
		Assert.Equal(0, Application.loadedLevel);

		Set(flags[0], true);
		Engine.Frame();
		Assert.True(shown.enabled);
		Tap(next);
		Assert.Equal(level, Application.loadedLevel);
		Assert.Equal(new[] { "playSound(0, False)" }, SoundPoolInit.activity.calls);
		// Find sees only active, kept objects, so the chosen items survived the load while the
		// button itself did not.
		Assert.All(carried, g => Assert.NotNull(GameObject.Find(g.name)));
		Assert.Null(GameObject.Find("next"));
	}

	[Fact]
	public void FinishingTheLastCourseAsksForAnAdAndSavesAGameThatUnlocksAnItem() {
		// Stored 2 against an item needing 3, so the item starts locked until finishing makes the
		// count 3.
		PlayerPrefs.SetInt("GamePlayed", 2);
		Make("counter").AddComponent<GamePlayedCount>();
		Make("AdMob").AddComponent<GoogleMobileAdsDemoScript>();
		genericscriptfordecoration item = Item(3, typeof(drinksnxtbtn));
		// Made after the item: a scroller's items clear nextbtnwalacheck on a click before the next button reads it.
		nextbutton2script next = Make("next", 5, -3, 1).AddComponent<nextbutton2script>();
		next.gameObject.AddComponent<SpriteRenderer>();
		next.obj1 = next.obj2 = next.obj3 = next.obj4 = Make("pancake");
		AppController.drinkselect = AppController.addonselect = AppController.fruitselect = true;
		Engine.Frame();
		Assert.True(Locked(item));

		Tap(next.gameObject);
		Assert.Contains("AdMob: no interstitial is loaded, so none is shown", Engine.log);
		Assert.Equal(3, PlayerPrefs.GetInt("GamePlayed"));
		Assert.Equal(14, Application.loadedLevel);

		// A fresh counter and item, as the next scene would hold, read the stored 3, so the same
		// item now opens.
		Make("counter").AddComponent<GamePlayedCount>();
		item = Item(3, typeof(drinksnxtbtn));
		Engine.Frame();
		Assert.False(Locked(item));
		Tap(item.gameObject);
		Assert.True(AppController.drinkselect);
		Assert.True(chosen.activeSelf);
	}

	[Fact]
	public void ThePlateShowsTheOneChosen() {
		GameObject plate = Make("plateAtStart");
		SpriteRenderer shown = plate.AddComponent<SpriteRenderer>();
		Sprite[] plates = { Blank(2, 2), Blank(2, 2), Blank(2, 2) };
		plate.AddComponent<plateatstart>().plates = plates;
		// Index 2 of the three plates; LoadPlate is sent by name, as an animation event would be.
		AppController.SelectedPlate = 2;
		Engine.Frame();
		plate.SendMessage("LoadPlate");
		Assert.Same(plates[2], shown.sprite);
	}
}
