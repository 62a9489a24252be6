/*
 * When a click lands on this object's collider, plays the click sound if volume is on and loads
 * scene 3, keeping obj1 alive across the load.
 */
using UnityEngine;

public class nextbutton1 : MonoBehaviour {

    public GameObject obj1;

    // Use this for initialization
    void Start () {




    }
	
	// Update is called once per frame
	void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            Vector2 touchPos = new Vector2(wp.x, wp.y);

            if (collider2D == Physics2D.OverlapPoint(touchPos))
            {
                if(AppController.isVolume) SoundPoolInit.activity.Call<int>("playSound", 0, false);
                // Must come before the load so that obj1 survives it.
                DontDestroyOnLoad(obj1);
                gameObject.SetActive(false);
                Application.LoadLevel(3);
            }

        }
	
	}
}
