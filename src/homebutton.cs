using UnityEngine;

public class homebutton : MonoBehaviour {

	GameObject obj1;
	GameObject obj2;
	GameObject obj3;
	GameObject obj4;
	GameObject obj5;
	GameObject obj6;
	GameObject obj7;
	GameObject obj8;
	GameObject obj9;
	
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
				
				// timeScale is global and persists across scene loads, so it is reset to normal
				// speed here.
				Time.timeScale=1;
				if (AppController.isVolume)
                {
                    SoundPoolInit.activity.Call<int>("playSound", 0, false);
                }
				// Objects kept by DontDestroyOnLoad are found by name and destroyed so they do not
				// carry into the next game; Find returns only active objects.
				obj1=GameObject.Find("icingAtStart");
				obj2=GameObject.Find("syrupAtStart");
				obj3=GameObject.Find("cookieAtStart");
				obj4=GameObject.Find("addonatstart");
				obj5=GameObject.Find("drinkatstart");
				obj6=GameObject.Find("fruitatstart");
				obj7=GameObject.Find("plateAtStart");
				obj8=GameObject.Find("forkAtStart");
				obj9=GameObject.Find("pancake");
				
				Destroy(obj1);
				Destroy(obj2);
				Destroy(obj3);
				Destroy(obj4);
				Destroy(obj5);
				Destroy(obj6);
				Destroy(obj7);
				Destroy(obj8);
				Destroy(obj9);
				
				// Every selection and dialogue flag is reset, so the next game starts with hidden
				// next buttons and no open menu.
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
				Application.LoadLevel(1);
            }
        }
	}
}
