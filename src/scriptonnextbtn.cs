/*
 * Shows this next button once syrup, icing and cookie have all been picked. A click then keeps
 * three objects alive across the load and opens scene 13.
 */
using UnityEngine;

public class scriptonnextbtn : MonoBehaviour {
	
	public GameObject obj1,obj2,obj3;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(AppController.syrupselect && AppController.icingselect && AppController.cookieselect)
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
			
				// DontDestroyOnLoad keeps the finished items in the next scene. homebutton later
				// destroys them by name.
				DontDestroyOnLoad(obj1);
				DontDestroyOnLoad(obj2);
				DontDestroyOnLoad(obj3);
				if (AppController.isVolume)
                {
                    SoundPoolInit.activity.Call<int>("playSound", 0, false);
                }
				Application.LoadLevel(13);
            }
        }
	}
	
}
