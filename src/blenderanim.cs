/*
 * Fires "blendertrigger" on the Animator when a left click lands on the blender's 2D collider;
 * other methods reveal obj or start and stop audio.
 */
using UnityEngine;

public class blenderanim : MonoBehaviour {
	private Animator anim;
	public GameObject obj;
	public GameObject blender;
	
	void Awake () {
		anim = GetComponent<Animator> ();
	}

	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			Vector3 p = Camera.main.ScreenToWorldPoint(Input.mousePosition);

			Vector2 p2 = new Vector2(p.x, p.y);

			// OverlapPoint returns a single collider, so another collider overlapping the click
			// point can hide the blender.
			if (blender.collider2D == Physics2D.OverlapPoint(p2)) {
				anim.SetTrigger ("blendertrigger");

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
		// Audio only starts while the shared sound setting is on.
		if (AppController.isSound) {
			audio.Play();
		}
	}
	void SoundEnd()
	{
		audio.Stop ();
	}
}
