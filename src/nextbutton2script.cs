/*
 * Shows this next button once drink, addon and fruit have all been picked. A click then keeps four
 * objects across the scene change, shows an interstitial ad, counts a finished game and loads
 * scene 14.
 */
using UnityEngine;
using ChartboostSDK;			

public class nextbutton2script : MonoBehaviour {

	public GameObject obj1,obj2,obj3,obj4;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(AppController.drinkselect && AppController.addonselect && AppController.fruitselect)
		{
			this.renderer.enabled=true;
			this.collider2D.enabled=true;
		}
		
        if (Input.GetMouseButtonDown(0)&&!AppController.nextbtnwalacheck)
        {
            Vector3 tempTouchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Vector2 touchPosition = new Vector2(tempTouchPosition.x, tempTouchPosition.y);
            if (this.collider2D == Physics2D.OverlapPoint(touchPosition))
            {
				if (AppController.isVolume)
                {
                    SoundPoolInit.activity.Call<int>("playSound", 0, false);
                }
				DontDestroyOnLoad(obj1);
				DontDestroyOnLoad(obj2);
				DontDestroyOnLoad(obj3);
				DontDestroyOnLoad(obj4);
	            // Chartboost is used when it has an ad ready for GameLoopEnd. Otherwise the scene
	            // object named AdMob shows its interstitial.
	            if(Chartboost.hasInterstitial(CBLocation.GameLoopEnd))
					Chartboost.showInterstitial(CBLocation.GameLoopEnd);
				else
					GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
				
				// The new count is saved under GamePlayed and raises the number of unlocked items.
				// For example, going from 3 to 4 unlocks items whose unlockNumber is 4.
				AppController.gamePlayed++;
                PlayerPrefs.SetInt("GamePlayed", AppController.gamePlayed);
                PlayerPrefs.Save();
				Application.LoadLevel(14);
				

            }
        }
	}
}
