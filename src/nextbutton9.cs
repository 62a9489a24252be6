/*
 * Loads scene 11 when this object is clicked, playing the click sound if volume is on. Unlike the
 * other next buttons, it has no nextbtnwalacheck guard.
 */
using UnityEngine;

public class nextbutton9 : MonoBehaviour {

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
				if (AppController.isVolume)
                {
                    SoundPoolInit.activity.Call<int>("playSound", 0, false);
                }
					Application.LoadLevel(11);
            }
        }
	}
}
