using UnityEngine;
using Xunit;

public class MenuTests : GameTest {

	[Fact]
	public void StartUpStoresDefaultsOnTheFirstRunAndReadsThemOnLaterOnes() {
		Make("counter").AddComponent<GamePlayedCount>();
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("GamePlayed"));
		Assert.True(PlayerPrefs.HasKey("GamePurchased"));
		Assert.Equal(0, PlayerPrefs.GetInt("GamePurchased"));
		Assert.Equal(1, AppController.gamePlayed);
		Assert.Equal(0, AppController.isPurchased);

		PlayerPrefs.SetInt("GamePlayed", 4);
		Make("counter").AddComponent<gameobjectscript>();
		Engine.Frame();
		Assert.Equal(4, AppController.gamePlayed);
	}
}
