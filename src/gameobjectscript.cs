/*
 * Copies the stored play and purchase values from PlayerPrefs into AppController at start, and
 * seeds defaults on the first run.
 */
using UnityEngine;

public class gameobjectscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // On the first run this stores 1 for GamePlayed and 0 for GamePurchased and mirrors both
        // in AppController. Later runs read the stored values back.
        if (!PlayerPrefs.HasKey("GamePlayed"))
        {
            PlayerPrefs.SetInt("GamePlayed", 1);
            AppController.gamePlayed = 1;
        }
        else
        {
            AppController.gamePlayed = PlayerPrefs.GetInt("GamePlayed");
        }
        if (!PlayerPrefs.HasKey("GamePurchased"))
        {
            PlayerPrefs.SetInt("GamePurchased", 0);
            AppController.isPurchased = 0;
        }
        else
        {
            AppController.isPurchased = PlayerPrefs.GetInt("GamePurchased");
        }

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
