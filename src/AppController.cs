using UnityEngine;

/// <summary>
/// The state that every scene shares, and lengths scaled between the 1280 x 800 design screen and
/// this screen.
/// </summary>
public class AppController {

	public static bool isSound = true, isVolume = true;
	public static bool isEating, isDialogue, showPurchaseDialogue, isSelectionDialogue, isScroller;
	public static bool nextcheck, nextcheck2, nextbtnwalacheck, btn = true, chartBoostMainMenu = true;
	public static bool plates, forks, cookieselect, syrupselect, icingselect, addonselect, drinkselect, fruitselect;
	public static int gamePlayed, isPurchased, toPlay, globalNumber, varCheck, SelectedPlate;

	// The PlayerPrefs key that holds 1 once the player has rated the game.
	public static string Rateus = "Rateus";

	// A design-screen width in this screen's pixels.
	public static float getMWidth(float width) {
		return width * Screen.width / 1280f;
	}

	// A design-screen height in this screen's pixels.
	public static float getMHeight(float height) {
		return height * Screen.height / 800f;
	}

	// This screen's pixels back in design-screen pixels.
	public static float getRWidth(float width) {
		return width * 1280f / Screen.width;
	}

	// This screen's pixels back in design-screen pixels, vertically.
	public static float getRHeight(float height) {
		return height * 800f / Screen.height;
	}
}
