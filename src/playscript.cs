/*
 * Starts play by loading scene 2 when this object is clicked. It first clears nextcheck and
 * nextcheck2 so no next button starts out shown.
 */
using UnityEngine;

public class playscript : MonoBehaviour {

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
				AppController.nextcheck=false;
				AppController.nextcheck2=false;
				Application.LoadLevel(2);
            }
        }
	}
}
