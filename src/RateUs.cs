using UnityEngine;

public class RateUs : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Reacts only to exactly one touch in its Began phase, so a held finger or a multi-touch
        // never opens the store.
        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 touchPos = new Vector2(wp.x, wp.y);
                if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
                {
                    if (AppController.isVolume)
                    {
                        // The click plays only when volume is enabled.
                        SoundPoolInit.activity.Call<int>("playSound", new object[] { 0, false });
                    }
                    GoogleAnalytics.GAActivity.Call("generateGAEvent", "UX", "touch", "RateUs",null);
                    // Opens the app's Android store page.
                    Application.OpenURL("market://details?id=com.example.sampleapp");
                    // The player counts as having rated, so the back key on the menu quits.
                    PlayerPrefs.SetInt(AppController.Rateus, 1);
                }
            }
        }
	}
}
