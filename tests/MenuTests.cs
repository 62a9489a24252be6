/*
 * Checks the menu scripts. These are the start-up counters, which store and read play counts in
 * PlayerPrefs; the play, music and rate buttons; and the back key. Before the player has rated,
 * the back key asks for a rating instead of quitting. The back key also destroys the carried
 * objects only when going back to level 10.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {

	/// <summary>
	/// The call that the sound pool logs for one click sound.
	/// </summary>
	static readonly string[] clickSound = { "playSound(0, False)" };

	[Fact]
	public void StartUpStoresDefaultsOnTheFirstRunAndReadsThemOnLaterOnes() {
		Make("counter").AddComponent<GamePlayedCount>();
		// On a first run the keys are absent, so GamePlayedCount stores GamePlayed as 1 and
		// GamePurchased as 0, and copies them into AppController.
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("GamePlayed"));
		Assert.True(PlayerPrefs.HasKey("GamePurchased"));
		Assert.Equal(0, PlayerPrefs.GetInt("GamePurchased"));
		Assert.Equal(1, AppController.gamePlayed);
		Assert.Equal(0, AppController.isPurchased);

		// With a count already stored, gameobjectscript reads it rather than writing a default.
		PlayerPrefs.SetInt("GamePlayed", 4);
		Make("counter").AddComponent<gameobjectscript>();
		Engine.Frame();
		Assert.Equal(4, AppController.gamePlayed);
	}

	[Fact]
	public void PlayClicksClearsTheStepFlagsAndLoadsTheFirstKitchenStep() {
		GameObject play = Make("play", 0, -1, 2);
		play.AddComponent<playscript>();
		AppController.nextcheck = AppController.nextcheck2 = true;
		Tap(play);
		Assert.Equal(clickSound, SoundPoolInit.activity.calls);
		Assert.False(AppController.nextcheck);
		Assert.False(AppController.nextcheck2);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void PlayIgnoresATapBesideItAndIsSilentWhileVolumeIsOff() {
		GameObject play = Make("play", 0, -1, 2);
		play.AddComponent<playscript>();
		// The play collider is 2 wide and 1 high at y -1, so it spans y -1.5 to -0.5; a click at y
		// 1 misses, and no level loads.
		Engine.Click(ScreenPoint(0, 1));
		Assert.Equal(0, Application.loadedLevel);

		// With the volume off, the click sound is skipped but the level still loads.
		AppController.isVolume = false;
		Tap(play);
		Assert.Empty(SoundPoolInit.activity.calls);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void MusicPlaysAtStartAndEachTapTurnsItOffOrOn() {
		GameObject music = Make("music");
		AudioSource source = music.AddComponent<AudioSource>();
		GameObject off = Make("off");
		off.SetActive(false);
		soundscript sound = Make("sound", 5, 3, 1).AddComponent<soundscript>();
		sound.music = music;
		sound.obj = off;
		// The first frame starts the music.
		Engine.Frame();
		Assert.True(source.isPlaying);

		// Each tap flips the music, the off marker and isSound together.
		Tap(sound.gameObject);
		Assert.False(source.isPlaying);
		Assert.True(off.activeSelf);
		Assert.False(AppController.isSound);

		Tap(sound.gameObject);
		Assert.True(source.isPlaying);
		Assert.False(off.activeSelf);
		Assert.True(AppController.isSound);
	}

	static GameObject RateButton() {
		Make("analytics").AddComponent<GoogleAnalytics>();
		GameObject rate = Make("rate", 0, -3, 2);
		rate.AddComponent<RateUs>();
		return rate;
	}

	[Fact]
	public void RatingOpensTheStorePageAndCountsThePlayerAsHavingRated() {
		GameObject rate = RateButton();
		Engine.TouchAt(ScreenPoint(rate), TouchPhase.Began);
		Assert.Equal(clickSound, SoundPoolInit.activity.calls);
		Assert.Equal(new[] { "generateGAEvent(UX, touch, RateUs, null)" }, GoogleAnalytics.GAActivity.calls);
		Assert.Equal("market://details?id=com.example.sampleapp", Engine.openedURL);
		// The Rateus key set to 1 is what later lets the back key quit.
		Assert.Equal(1, PlayerPrefs.GetInt(AppController.Rateus));
	}

	[Fact]
	public void BackKeyOnTheMenuAsksForARatingUntilThePlayerHasRatedThenQuits() {
		escapescript back = Make("back").AddComponent<escapescript>();
		back.rateus = Make("rate prompt");
		back.rateus.SetActive(false);
		GameObject[] menu = { back.obj1 = Make("a"), back.obj2 = Make("b"), back.obj3 = Make("c"), back.obj4 = Make("d") };
		GameObject rate = RateButton();
		// Before rating, Escape shows the prompt and hides the four menu objects instead of
		// quitting.
		Engine.Press(KeyCode.Escape);
		Assert.True(back.rateus.activeSelf);
		Assert.All(menu, g => Assert.False(g.activeSelf));
		Assert.False(Engine.quit);

		Engine.TouchAt(ScreenPoint(rate), TouchPhase.Began);
		Engine.Press(KeyCode.Escape);
		Assert.True(Engine.quit);
	}

	static readonly string[] carried = { "icingAtStart", "syrupAtStart", "cookieAtStart", "addonatstart", "drinkatstart", "fruitatstart", "plateAtStart", "forkAtStart", "pancake" };

	/// <summary>
	/// Marks each carried object to survive loading, so the objects stay unless goBack destroys
	/// them.
	/// </summary>
	static void BackKeyIn(int level) {
		foreach (string name in carried)
			Object.DontDestroyOnLoad(Make(name));
		AppController.isSelectionDialogue = true;
		Make("back").AddComponent<goBack>().number = level;
		Engine.Press(KeyCode.Escape);
		Assert.Equal(level, Application.loadedLevel);
	}

	[Fact]
	public void BackKeyToTheDecorationLevelDestroysTheCarriedObjectsFirst() {
		// For level 10, goBack destroys the carried objects and clears isSelectionDialogue.
		BackKeyIn(10);
		Assert.All(carried, name => Assert.Null(GameObject.Find(name)));
		Assert.False(AppController.isSelectionDialogue);
	}

	[Fact]
	public void BackKeyToAnotherLevelLeavesTheCarriedObjects() {
		// For level 3, both the objects and the flag are left as they were.
		BackKeyIn(3);
		Assert.All(carried, name => Assert.NotNull(GameObject.Find(name)));
		Assert.True(AppController.isSelectionDialogue);
	}
}
