/*
 * Opens buttonScroller when this object is clicked, but only while no selection dialogue is open.
 */
using UnityEngine;
using ChartboostSDK;

public class buttons : MonoBehaviour
{
    public GameObject buttonScroller;
    public GameObject enablecollider1;
    public GameObject enablecollider2;
    public LayerMask layer;
   

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // This if has no braces, so it guards the whole click block. Setting isSelectionDialogue
        // below blocks every such button until a selection clears it.
        if(!AppController.isSelectionDialogue)
		if (Input.GetMouseButtonDown(0))
        {
                Vector3 tempTouchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                Vector2 touchPosition = new Vector2(tempTouchPosition.x, tempTouchPosition.y);
                // The click counts only if the collider OverlapPoint reports at that point is this
                // object's own.
                if (this.collider2D == Physics2D.OverlapPoint(touchPosition))
                {
                    buttonScroller.SetActive(true);
                    AppController.isSelectionDialogue = true;
					if (AppController.isVolume)
	                    SoundPoolInit.activity.Call<int>("playSound", 0, false);
                }
            
        }
    }
}
