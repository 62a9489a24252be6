/*
 * Fires "sugartrigger" on the Animator when a left click lands on the sugar's 2D collider; Example
 * reveals obj and SoundPlay plays audio when sound is enabled.
 */
using UnityEngine;


public class sugaranim : MonoBehaviour {
	private Animator anim;
	public GameObject obj;
	public GameObject sugar;
	// Use this for initialization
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
			

			
			// The z coordinate was dropped because 2D physics tests only x and y.
			if (sugar.collider2D == Physics2D.OverlapPoint(p2)) {
				anim.SetTrigger ("sugartrigger");
				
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
	void SoundPlay()
	{
		if (AppController.isSound) {
			audio.Play();
		}
	}
}
