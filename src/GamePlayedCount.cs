/*
 * Loads the played and purchased counters from PlayerPrefs into AppController at start, seeding
 * missing keys with 1 and 0 so later reads find them.
 */
using UnityEngine;

public class GamePlayedCount : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(!PlayerPrefs.HasKey("GamePlayed")) {
			PlayerPrefs.SetInt("GamePlayed",1);
			AppController.gamePlayed = 1;
		}
		else {
			AppController.gamePlayed = PlayerPrefs.GetInt("GamePlayed");
		}

		if(!PlayerPrefs.HasKey("GamePurchased")) {
			PlayerPrefs.SetInt("GamePurchased",0);
			AppController.isPurchased = 0;
		}
		else {
			AppController.isPurchased = PlayerPrefs.GetInt("GamePurchased");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
