/*
 * A click on the egg collider fires the eggtrigger animation. Example sets nextcheck2 and then
 * shows obj.
 */
using UnityEngine;

public class egganim : MonoBehaviour {
	
	Animator anim;
	public GameObject obj,egg;
	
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
            if (egg.collider2D == Physics2D.OverlapPoint(touchPosition))
            {
				anim.SetTrigger("eggtrigger");
            }
        }
	}
	
	void Example()
	{
		AppController.nextcheck2=true;
		if(AppController.nextcheck2)
			obj.SetActive(true);
		
	}
}
