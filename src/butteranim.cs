/*
 * Fires "buttertrigger" on the Animator when a left click lands on the butter's 2D collider;
 * Example sets a shared flag and reveals obj.
 */
using UnityEngine;

public class butteranim : MonoBehaviour {
	private Animator anim;
	public GameObject obj;
	public GameObject butter;

	void Awake () {
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			Vector3 p = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			//Convert to a Vector2.
			Vector2 p2 = new Vector2(p.x, p.y);
			

			// OverlapPoint returns a single collider, so overlapping colliders can hide the
			// butter.
			if (butter.collider2D == Physics2D.OverlapPoint(p2)) {
				anim.SetTrigger ("buttertrigger");
				
			}
		}
	}
	
	void Example()
	{
		AppController.nextcheck2 = true;
		if (AppController.nextcheck2) {
			obj.SetActive (true);
		}
	}
}
