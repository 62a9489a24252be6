using UnityEngine;

public class saltanim : MonoBehaviour {
	private Animator anim;
	public GameObject obj;
	public GameObject salt;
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
			
			// OverlapPoint returns one collider, so salt must be that one.
			if (salt.collider2D == Physics2D.OverlapPoint(p2)) {
				anim.SetTrigger ("salttrigger");
				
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
	
	/// <summary>
	/// Animation event; plays this object's AudioSource only when sound is enabled.
	/// </summary>
	void SoundPlay()
	{
		if (AppController.isSound) {
			audio.Play();
		}
	}
}
