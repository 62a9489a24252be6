/*
 * Makes this object a pickable item inside a scroller. A click either puts sceneObjectSprite on
 * sceneObject or, while the item is locked, requests the purchase dialogue. An item is locked
 * while unlockNumber exceeds AppController.gamePlayed, unless isPurchased is 1. A successful pick
 * hides the scroller, clears isSelectionDialogue and sends ActivateBool to Listener, whose handler
 * sets the flag a next button waits for.
 */
using UnityEngine;
using ChartboostSDK;

public class genericscriptfordecoration : MonoBehaviour
{
    public int unlockNumber;
	public GameObject parentScroller;
    public GameObject sceneObject;
    public GameObject Listener;
    public Sprite sceneObjectSprite;
    private SpriteRenderer sceneObjectRenderer;
    public bool eatable = true;
    Eating myEat;
    public GameObject enablecollider1;
    public GameObject enablecollider2;
    public LayerMask layer;
    public int playedCount;
    

    private Sprite originalSprite;
    private Texture2D originalSpriteTexture;
    private Texture2D originalTextureDummy;

    private Texture2D maskedTexture;
    int[] unlockedArray;



    void Awake()
    {
        sceneObjectRenderer = sceneObject.GetComponent<SpriteRenderer>();
        if (eatable)
        {
            // myEat is fetched only when eatable is true, so it stays null otherwise.
            myEat = sceneObject.GetComponent<Eating>();
        }

    }
    // Use this for initialization
    void Start()
    {
        if (!CheckUnlockState())
        {
            // Child 0 is hidden here once the item is unlocked, and in Update once a purchase
            // exists.
            this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (AppController.isPurchased == 1)
        {
            this.gameObject.transform.GetChild(0).gameObject.SetActive(false);

        }

        // The flag stays true on every frame except a click frame with no dialogue open, where it
        // is cleared after handling. Next buttons ignore clicks while it is true.
        AppController.nextbtnwalacheck = true;
        if (Input.GetMouseButtonDown(0)&&!AppController.isDialogue)
        {
            Vector3 tempTouchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Vector2 touchPosition = new Vector2(tempTouchPosition.x, tempTouchPosition.y);
            if (this.collider2D == Physics2D.OverlapPoint(touchPosition, layer))
            {
                if (!CheckUnlockState()||AppController.isPurchased==1)
                {
                    OnSelectionSucceed();
                }
                else
                {
                    OnSelectionFailed();
                }
            }
            AppController.nextbtnwalacheck = false;
        }
    }

    bool CheckUnlockState()
    {
		Debug.Log("imiimimimi");
        // True means still locked. With unlockNumber 5 and gamePlayed 3 this returns true, and
        // OnSelectionFailed then sets toPlay to 2.
        if (unlockNumber <= AppController.gamePlayed)
            return false;
        return true;
    }

    void OnSelectionFailed()
    {
        AppController.toPlay = unlockNumber - AppController.gamePlayed;
        AppController.showPurchaseDialogue = true;
    }
    void OnSelectionSucceed()
    {
        sceneObject.SetActive(true);
        // The sprite is assigned before CreateDummySprite runs.
        sceneObjectRenderer.sprite = sceneObjectSprite;
        if (eatable)
        {
            myEat.CreateDummySprite();
        }
            AppController.isSelectionDialogue = false;
            Listener.SendMessage("ActivateBool");
            parentScroller.SetActive(false);
        
    }
}
