/*
 * While escape is held, the app quits if the stored rate-us flag is 1. Otherwise it shows the
 * rate-us object and hides the four others.
 */
using UnityEngine;

public class escapescript : MonoBehaviour {

    public GameObject rateus;
    public GameObject obj1, obj2, obj3,obj4;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // GetKey stays true on each frame the key is held, so this branch runs again every frame.
        if (Input.GetKey("escape"))
        {
            if (PlayerPrefs.GetInt(AppController.Rateus) == 1)
            {
                Application.Quit();
            }
            else
            {
                rateus.SetActive(true);
                obj1.SetActive(false);
                obj2.SetActive(false);
                obj3.SetActive(false);
                obj4.SetActive(false);
            }
        }

	
	}
}
