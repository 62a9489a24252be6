/*
 * A click on the milk collider fires milktrigger. SoundPlay plays audio only when isSound is on,
 * while SoundStop always stops it. Example shows obj.
 */
using UnityEngine;

public class milkanim : MonoBehaviour {
	
	Animator anim;
	public GameObject obj,milk;
	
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
            if (milk.collider2D == Physics2D.OverlapPoint(touchPosition))
            {
				anim.SetTrigger("milktrigger");
            }
        }
	}
	
	void Example()
	{
		AppController.nextcheck2=true;
		if(AppController.nextcheck2)
			obj.SetActive(true);
		
	}
	void SoundPlay()
	{
		if(AppController.isSound)
			audio.Play();
	}
	void SoundStop()
	{
		audio.Stop();
	}
}
