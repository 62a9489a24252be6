/*
 * Handles a click on this object's 2D collider when AppController.nextbtnwalacheck is not set. It
 * plays the click sound if volume is on, sets AppController.isEating and hides the object.
 */
using UnityEngine;

public class eatbtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButtonDown(0))
        {
            if (!AppController.nextbtnwalacheck)
            {
                Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                Vector2 touchPos = new Vector2(wp.x, wp.y);
                if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
                {
                    if (AppController.isVolume)
                    {
                        SoundPoolInit.activity.Call<int>("playSound", new object[] { 0, false });
                    }
                    AppController.isEating = true;
                    // A deactivated object gets no more Update calls, so the button fires once
                    // until something reactivates it.
                    gameObject.SetActive(false);

                }
            }
        }
	}
}
