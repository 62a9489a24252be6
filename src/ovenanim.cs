/*
 * Clicks on startbutton and stopbutton fire oventrigger and oventrigger2 on this Animator.
 * nextButtonDisplay shows obj, and SoundPlay plays audio only when isSound is on.
 */
using UnityEngine;
using ChartboostSDK;			

public class ovenanim : MonoBehaviour {
	
	Animator anim;
	public GameObject obj,startbutton,stopbutton;
	Animator anm;
	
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
            if (startbutton.collider2D == Physics2D.OverlapPoint(touchPosition))
            {
				anim.SetTrigger("oventrigger");
            }
			
			// This check is separate from the start check, so both triggers fire if one point hits
			// both colliders.
			if (stopbutton.collider2D == Physics2D.OverlapPoint(touchPosition))
            {
				anim.SetTrigger("oventrigger2");
            }
        }
	}

	void nextButtonDisplay()
	{
		AppController.nextcheck2=true;
		if(AppController.nextcheck2)
			obj.SetActive(true);		
	}
    void SoundPlay()
    {
        if (AppController.isSound)
            audio.Play();
		
    }
    void SoundStop()
    {
        audio.Stop();
    }
}
