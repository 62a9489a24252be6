/*
 * Checks the kitchen steps. A click on an ingredient fires its animation trigger. The animation's
 * events arrive as messages on the bowl, which play or stop the sound and reveal the hidden next
 * object. The drag scripts count the pieces that are dropped on their table items. The step
 * buttons are checked for the click sound and for the level that each one loads.
 */
using System;
using UnityEngine;
using Xunit;

public class KitchenTests : GameTest {

	GameObject bowl, next;
	Animator animation;
	AudioSource sound;

	public KitchenTests() {
		bowl = Make("bowl");
		next = Make("next");
	}

	/// <summary>A kitchen step's script on the bowl, which holds its animation and sound; the ingredient is at (-3, 0).</summary>
	MonoBehaviour Step(Type script, string ingredientField) {
		// The animator and audio source go on the bowl, where the asserts read the triggers and
		// the playing state.
		animation = bowl.AddComponent<Animator>();
		sound = bowl.AddComponent<AudioSource>();
		// Hidden first, so that a reveal event is what shows it.
		next.SetActive(false);
		// Add works from a Type because the theory data names scripts by type; their fields are
		// then set by name through reflection.
		MonoBehaviour step = Add(bowl, script);
		script.GetField("obj").SetValue(step, next);
		script.GetField(ingredientField).SetValue(step, Make("ingredient", -3, 0, 1));
		// Only scripts with a stopbutton field get a stop button; for the rest, GetField returns
		// null and nothing is set.
		script.GetField("stopbutton")?.SetValue(step, Make("stop", 3, 0, 1));
		// One frame starts the script with all of its fields in place.
		Engine.Frame();
		return step;
	}

	/// <summary>
	/// Each row gives the script, the name of its ingredient field, the trigger that a click fires,
	/// the message that reveals next, whether SoundPlay is checked, and the message that stops the
	/// sound, or null where no stop is checked.
	/// </summary>
	[Theory]
	[InlineData(typeof(flouranim), "floor", "flourtrigger", "Example", true, "SoundStop")]
	[InlineData(typeof(egganim), "egg", "eggtrigger", "Example", false, null)]
	[InlineData(typeof(milkanim), "milk", "milktrigger", "Example", true, "SoundStop")]
	[InlineData(typeof(sugaranim), "sugar", "sugartrigger", "Example", true, null)]
	[InlineData(typeof(saltanim), "salt", "salttrigger", "Example", true, null)]
	[InlineData(typeof(butteranim), "butter", "buttertrigger", "Example", false, null)]
	[InlineData(typeof(blenderanim), "blender", "blendertrigger", "Example", true, "SoundEnd")]
	[InlineData(typeof(ovenanim), "startbutton", "oventrigger", "nextButtonDisplay", true, "SoundStop")]
	public void ATapOnTheIngredientStartsItsAnimationWhoseEventsRevealTheNextObject(Type script, string ingredient, string trigger, string reveal, bool plays, string stop) {
		Step(script, ingredient);
		Engine.Click(ScreenPoint(-3, 0));
		Assert.Equal(new[] { trigger }, animation.triggers);

		if (plays) {
			// Animation events are sent to the bowl as messages, by name.
			bowl.SendMessage("SoundPlay");
			Assert.True(sound.isPlaying);
		}
		bowl.SendMessage(reveal);
		Assert.True(next.activeSelf);
		if (stop != null) {
			bowl.SendMessage(stop);
			Assert.False(sound.isPlaying);
		}
	}

	[Fact]
	public void TheStepSoundIsSilentWhileSoundIsOffWhereTheScriptChecksIt() {
		AppController.isSound = false;
		foreach (Type script in new[] { typeof(milkanim), typeof(sugaranim), typeof(saltanim), typeof(blenderanim) }) {
			// Dropping "anim" from the type name gives the ingredient field, so milkanim becomes
			// milk.
			Step(script, script.Name.Replace("anim", ""));
			bowl.SendMessage("SoundPlay");
			Assert.False(sound.isPlaying);
			// A fresh bowl for each script, since Step adds its components to the current one.
			bowl = Make("bowl");
		}
		// The oven's ingredient field is startbutton, which the naming rule above can't produce.
		Step(typeof(ovenanim), "startbutton");
		bowl.SendMessage("SoundPlay");
		Assert.False(sound.isPlaying);
	}

	[Fact]
	public void TheOvensStartAndStopButtonsFireTheirOwnTriggers() {
		ovenanim oven = (ovenanim)Step(typeof(ovenanim), "startbutton");
		Tap(oven.stopbutton);
		Tap(oven.startbutton);
		// Stop was tapped first, so its trigger comes first.
		Assert.Equal(new[] { "oventrigger2", "oventrigger" }, animation.triggers);
	}

	/// <summary>Seven pieces at y -2, each with its table item above it at y 2.</summary>
	drag[] Pieces() {
		drag[] pieces = new drag[7];
		for (int i = 0; i < 7; i++) {
			// The pieces sit one unit apart, from x -3 to 3, with 0.8-wide colliders so that
			// neighbours don't overlap.
			pieces[i] = Make("piece", i - 3, -2, 0.8f, 0.8f).AddComponent<drag>();
			pieces[i].tableItem = Make("table item", i - 3, 2, 0.8f, 0.8f);
			pieces[i].tableItem.AddComponent<SpriteRenderer>();
			pieces[i].nextButton = next;
		}
		Engine.Frame();
		return pieces;
	}

	static void Drag(GameObject g, Vector2 to) {
		Engine.TouchAt(ScreenPoint(g), TouchPhase.Began);
		Engine.TouchAt(to, TouchPhase.Moved);
		Engine.TouchAt(to, TouchPhase.Ended);
		Engine.Frame();
	}

	[Fact]
	public void APieceDroppedOnItsTableItemIsCountedAndTheSeventhRevealsTheNextButton() {
		drag[] pieces = Pieces();
		for (int i = 0; i < 7; i++) {
			Assert.False(next.activeSelf);
			Drag(pieces[i].gameObject, ScreenPoint(pieces[i].tableItem));
			// globalNumber goes up by one with each piece that is placed.
			Assert.Equal(i + 1, AppController.globalNumber);
			Assert.False(pieces[i].gameObject.activeSelf);
			Assert.True(pieces[i].tableItem.activeSelf);
		}
		// The next button is shown only after the seventh drop.
		Assert.True(next.activeSelf);
	}

	[Fact]
	public void APieceReleasedOffTheTableSnapsBackUncounted() {
		drag piece = Pieces()[0];
		Drag(piece.gameObject, ScreenPoint(0, 0));
		Assert.Equal(0, AppController.globalNumber);
		Assert.True(piece.gameObject.activeSelf);
		Assert.False(piece.tableItem.activeSelf);
		// Snapping back returns the piece to its start, (-3, -2).
		Assert.Equal(-3, piece.transform.position.x);
		Assert.Equal(-2, piece.transform.position.y);
	}

	[Fact]
	public void AnItemDraggedOverThePanHidesAndOneLetGoElsewhereSnapsBack() {
		ItemDragtoSomeFixPlace item = Make("item", -3, -2, 1).AddComponent<ItemDragtoSomeFixPlace>();
		item.tableItem = Make("table item", 0, 2);
		item.tableItem.AddComponent<SpriteRenderer>();
		item.pan = Make("pan", 3, 0, 1);
		Engine.Frame();

		Drag(item.gameObject, ScreenPoint(0, 0));
		Assert.True(item.gameObject.activeSelf);
		Assert.False(item.tableItem.activeSelf);
		Assert.Equal(-3, item.transform.position.x);

		// Over the pan, the item hides while it is still held; no Ended phase is sent.
		Engine.TouchAt(ScreenPoint(item.gameObject), TouchPhase.Began);
		Engine.TouchAt(ScreenPoint(item.pan), TouchPhase.Moved);
		Engine.Frame();
		Assert.False(item.gameObject.activeSelf);
		Assert.True(item.tableItem.activeSelf);
	}

	[Theory]
	[InlineData(typeof(nextbutton2), 4)]
	[InlineData(typeof(nextbutton3), 5)]
	[InlineData(typeof(nextbutton9), 11)]
	public void AStepButtonClicksAndLoadsItsLevel(Type button, int level) {
		Add(next, button);
		next.AddComponent<BoxCollider2D>();
		Tap(next);
		Assert.Equal(new[] { "playSound(0, False)" }, SoundPoolInit.activity.calls);
		Assert.Equal(level, Application.loadedLevel);
	}

	[Fact]
	public void TheFirstStepButtonCarriesItsObjectIntoTheNextLevel() {
		next.AddComponent<BoxCollider2D>();
		next.AddComponent<nextbutton1>().obj1 = bowl;
		Tap(next);
		Assert.Equal(new[] { "playSound(0, False)" }, SoundPoolInit.activity.calls);
		Assert.Equal(3, Application.loadedLevel);
		// The bowl, set as obj1, survives the level load, while next, the button's own object, is
		// destroyed.
		Assert.NotNull(GameObject.Find("bowl"));
		Assert.Null(GameObject.Find("next"));
	}
}
