/*
 * Drags this sprite with a single touch and counts drops onto a target object in the shared
 * AppController.globalNumber. Awake resets the counter and stores the home position. Update grabs
 * the sprite when a touch begins on its collider and moves it with the finger while the target is
 * shown. On a release over the target it counts the drop, recolors the target and hides itself. If
 * the touch ends anywhere else, the sprite goes back home, and seven drops show the next button.
 */
using UnityEngine;

public class drag : MonoBehaviour {

    public static bool isActive = false;

    private bool ItemIn, detected, insideTableItem;

    private Vector3 initialPosition;

	private Vector2 offset;

    private SpriteRenderer tableItemSpriteRenderer;

    private Animator tableItemAnimator;

    public GameObject tableItem;

    private Vector3 wp;

    private Vector3 touchPos;

    public GameObject nextButton;

    private Color alpha;

    // Use this for initialization
    void Awake () {

        nextButton.SetActive(false);
        
        tableItemSpriteRenderer = tableItem.GetComponent<SpriteRenderer>();

        initialPosition = transform.position;
		

        AppController.globalNumber = 0;

    }

    /// <summary>
    /// Uses the renderer fetched in Awake. Keeps the target's RGB and changes only the alpha of the
    /// color applied on a drop.
    /// </summary>
    void Start() { tableItem.SetActive(false);  alpha = new Color(tableItemSpriteRenderer.color.r, tableItemSpriteRenderer.color.g, tableItemSpriteRenderer.color.b, 255f); }
	// Update is called once per frame
	void Update () {

        if (Input.touchCount == 1)
        {

            Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);

            touchPos = new Vector2(wp.x, wp.y);

            //First Touch
            if (Input.GetTouch(0).phase == TouchPhase.Began && !detected && collider2D == Physics2D.OverlapPoint(touchPos) && !detected)
            {
                Debug.Log("Inside");

                // Keeps the grab point under the finger. For example, a sprite at (2, 1) touched
                // at (1.5, 0.5) gives an offset of (0.5, 0.5), so a touch at (3, 3) puts it at
                // (3.5, 3.5).
                offset = new Vector2(transform.position.x - touchPos.x, transform.position.y - touchPos.y);

                detected = true;

            }


            if (detected)
            {
                tableItem.SetActive(true);
                //Moving the object on the basis of the offset
                transform.position = new Vector3(touchPos.x + offset.x, touchPos.y + offset.y, transform.position.z);
                Debug.Log("Drag");

                if (Input.GetTouch(0).phase == TouchPhase.Ended && detected)
                {
                    Debug.Log("Inside detected " + detected);

                    // A drop counts only if the sprite's bounds overlap the target's bounds.
                    // Otherwise the next frame without a single touch sends the sprite home.
                    if (gameObject.collider2D.bounds.Intersects(tableItem.collider2D.bounds))
                    {
                        Debug.Log("Inside detected sdas" + detected);
                        insideTableItem = true;
                        AppController.globalNumber++; 
                        tableItemSpriteRenderer.color = alpha;
                        gameObject.SetActive(false);
                    }

                }
            } 
        }

        else
        {
            // Runs whenever the touch count is not exactly one, so a second finger also drops the
            // sprite and sends it home.
            if(insideTableItem == false)
            {
                isActive = false;

                detected = false;
                Debug.Log("Detected " + detected);

                //after Drag back to original position
                transform.position = initialPosition;

                tableItem.SetActive(false);

            }

        }
		Debug.Log (AppController.globalNumber);

		if(AppController.globalNumber == 7)
		{
            AppController.nextcheck = true;
            if (AppController.nextcheck)
            {
                nextButton.SetActive(true);
            }
		}


    }

}
