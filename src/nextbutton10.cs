/*
 * Shows this next button once both plate and fork have been picked. A click then keeps obj1 and
 * obj2 alive and loads scene 12.
 */
using UnityEngine;

public class nextbutton10 : MonoBehaviour {
	public GameObject obj1,obj2;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// The renderer and collider are only ever enabled here, never disabled again.
		if(AppController.plates && AppController.forks)
		{
			this.renderer.enabled=true;
			this.collider2D.enabled=true;
		}
		
        // Clicks are ignored while nextbtnwalacheck is true, which a scroller item sets during its
        // own frames.
        if (Input.GetMouseButtonDown(0)&&!AppController.nextbtnwalacheck)
        {
            Vector3 tempTouchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Vector2 touchPosition = new Vector2(tempTouchPosition.x, tempTouchPosition.y);
            if (this.collider2D == Physics2D.OverlapPoint(touchPosition))
            {
				DontDestroyOnLoad(obj1);
				DontDestroyOnLoad(obj2);
				if (AppController.isVolume)
                {
                    SoundPoolInit.activity.Call<int>("playSound", 0, false);
                }
				Application.LoadLevel(12);
            }
        }
	}
}
