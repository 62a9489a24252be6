/*
 * Returns to scene 1 when this object is clicked. It first restores normal time and plays the
 * click sound if volume is on. It then finds the carried-over dish objects by name, destroys them
 * and resets the AppController flags that the steps and next buttons read, so the next round
 * starts with nothing selected.
 */
using UnityEngine;

public class homebutton : MonoBehaviour {

	GameObject icingAtStart;
	GameObject syrupAtStart;
	GameObject cookieAtStart;
	GameObject addonAtStart;
	GameObject drinkAtStart;
	GameObject fruitAtStart;
	GameObject plateAtStart;
	GameObject forkAtStart;
	GameObject pancake;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            Vector3 tempTouchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Vector2 touchPosition = new Vector2(tempTouchPosition.x, tempTouchPosition.y);
            if (this.collider2D == Physics2D.OverlapPoint(touchPosition))
            {
				
				// timeScale persists across scene loads, so it is reset to 1 before leaving.
				Time.timeScale=1;
				if (AppController.isVolume)
                {
                    SoundPoolInit.activity.Call<int>("playSound", 0, false);
                }
				// GameObject.Find matches exact names, case included, and finds only active
				// objects. Any name that is not found gives null.
				icingAtStart=GameObject.Find("icingAtStart");
				syrupAtStart=GameObject.Find("syrupAtStart");
				cookieAtStart=GameObject.Find("cookieAtStart");
				addonAtStart=GameObject.Find("addonatstart");
				drinkAtStart=GameObject.Find("drinkatstart");
				fruitAtStart=GameObject.Find("fruitatstart");
				plateAtStart=GameObject.Find("plateAtStart");
				forkAtStart=GameObject.Find("forkAtStart");
				pancake=GameObject.Find("pancake");
				
				Destroy(icingAtStart);
				Destroy(syrupAtStart);
				Destroy(cookieAtStart);
				Destroy(addonAtStart);
				Destroy(drinkAtStart);
				Destroy(fruitAtStart);
				Destroy(plateAtStart);
				Destroy(forkAtStart);
				Destroy(pancake);
				
				// These include the selection flags that the ActivateBool handlers set. Any flag
				// left true would show its next button too early in the next round.
				AppController.varCheck=0;
				AppController.nextbtnwalacheck=false;
				AppController.btn=true;
				AppController.plates=false;
				AppController.forks=false;
				AppController.isScroller = false;
                AppController.isDialogue = false;
                AppController.showPurchaseDialogue = false;
				AppController.chartBoostMainMenu=true;
				AppController.isEating=false;
				AppController.cookieselect=false;
				AppController.syrupselect=false;
				AppController.icingselect=false;
				AppController.addonselect=false;
				AppController.drinkselect=false;
				AppController.fruitselect=false;
				AppController.globalNumber=0;
				// Scene 1 is loaded after all the resets, so new scripts read the cleared values.
				Application.LoadLevel(1);
            }
        }
	}
}
