/*
 * A click on the floor collider fires flourtrigger. Example shows obj, and SoundPlay and SoundStop
 * play and stop this object's audio.
 */
using UnityEngine;

public class flouranim : MonoBehaviour {
	Animator anim;
	public GameObject obj,floor;
	void Awake()
	{
		anim=GetComponent<Animator>();
	}
	
	void Update()
	{
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 tempTouchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Vector2 touchPosition = new Vector2(tempTouchPosition.x, tempTouchPosition.y);
            if (floor.collider2D == Physics2D.OverlapPoint(touchPosition))
            {
				anim.SetTrigger("flourtrigger");
            }
        }
	}
	
	void Example()
	{
		obj.SetActive(true);
		
	}
	void SoundPlay()
	{
		audio.Play();
	}
	void SoundStop()
	{
		audio.Stop();
	}
}
