/*
 * Loads scene 5 when a click lands on this object's collider, first calling playSound on
 * SoundPoolInit.activity if AppController.isVolume is set.
 */
using UnityEngine;

public class nextbutton3 : MonoBehaviour {

	// Use this for initialization
    void Start ()
    {

    }
	
	// Update is called once per frame
	void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            Vector2 touchPos = new Vector2(wp.x, wp.y);

            if (collider2D == Physics2D.OverlapPoint(touchPos))
            {
                if (AppController.isVolume) SoundPoolInit.activity.Call<int>("playSound", 0, false);
                Application.LoadLevel(5);
            }

        }
	
	}
}
