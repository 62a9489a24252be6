/*
 * Lets a single finger drag this object until it overlaps the pan. A touch that begins on this
 * collider records a grab offset and sets detected. While detected is set, the object follows the
 * finger and tableItem is shown. If the object's bounds touch the pan's bounds, insideTableItem is
 * set, tableItem is recoloured and this object hides itself. Any frame without exactly one touch,
 * before a drop, cancels the drag: the start position is restored and tableItem is hidden.
 */
using UnityEngine;

public class ItemDragtoSomeFixPlace : MonoBehaviour {

	bool ItemIn = false;
	bool detected = false;
	
	Vector3 initialPosition;
	Vector2 offset;
	
	bool insideTableItem=false;
	SpriteRenderer tableItemSpriteRenderer;
	
	public GameObject tableItem,pan;
	
	Color alpha;
	
	void Awake()
	{
		tableItemSpriteRenderer=tableItem.GetComponent<SpriteRenderer>();
		initialPosition = this.transform.position;
	}
	
	// Use this for initialization
	void Start () 
	{
		// Awake must cache the renderer before this runs, because this copies the renderer's RGB
		// into alpha for use on drop.
		alpha = new Color(tableItemSpriteRenderer.color.r,tableItemSpriteRenderer.color.g,tableItemSpriteRenderer.color.b,255);
	}
	
	void Update () 
	{
		if(Input.touchCount==1)
		{
			Vector3 tempTouchPosition = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 touchPosition = new Vector2(tempTouchPosition.x,tempTouchPosition.y);
			
			if(Input.GetTouch(0).phase == TouchPhase.Began && !detected)
			{
				if(this.collider2D == Physics2D.OverlapPoint(touchPosition) && !detected)
				{
					Debug.Log("Inside");

					// The offset keeps the grab point under the finger. With the object at (2,1)
					// and the touch at (1.5,0.5), the offset is (0.5,0.5), so a later touch at
					// (3,3) places the object at (3.5,3.5).
					offset = new Vector2(this.transform.position.x - touchPosition.x,this.transform.position.y - touchPosition.y);
					
					detected = true;
					
				}
	
			}
			if(detected)
			{
				Debug.Log("Inside detected "+detected);
				
				tableItem.SetActive(true);
				this.transform.position = new Vector3(touchPosition.x + offset.x,touchPosition.y + offset.y, this.transform.position.z);
				
				// Once this object is deactivated it stops updating, and insideTableItem stays
				// true, so the cancel branch never resets it.
				if(this.gameObject.collider2D.bounds.Intersects(pan.collider2D.bounds))
				{
                    insideTableItem = true;
					tableItemSpriteRenderer.color=alpha;
					this.gameObject.SetActive(false);
				}
			}
		}
		else if(!insideTableItem)
		{
			
				detected = false;
				Debug.Log("Detected "+detected);
			this.transform.position = initialPosition;
			tableItem.SetActive(false);
		}
	}
}
