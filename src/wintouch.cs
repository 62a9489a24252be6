/*
 * Each time a click lands on this object's collider within the layer mask, sets the animator's
 * state trigger and increments AppController.varCheck.
 */
using UnityEngine;

public class wintouch : MonoBehaviour {

    public static int globalNumber = 0;

    public LayerMask layer;

    public int itemNumber;

    private Animator winanimator;

    // Use this for initialization
    void Awake()
    {

        winanimator = GetComponent<Animator>();

    }

    // Update is called once per frame
    void Update()
    {

        //Left Click
        if (Input.GetMouseButtonDown(0))
        {

            Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            Vector2 touchPos = new Vector2(wp.x, wp.y);

            // OverlapPoint returns a single collider, so a click that resolves to another
            // overlapping collider in the mask counts for nothing here.
            if (collider2D == Physics2D.OverlapPoint(touchPos, layer))
            {

                winanimator.SetTrigger("state");

                AppController.varCheck++;
            }

        }
    }
}
