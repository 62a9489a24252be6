using UnityEngine;

public class goBack : MonoBehaviour {

    public int number;

    private GameObject obj1, obj2, obj3, obj4, obj5, obj6, obj7, obj8, obj9;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKey(KeyCode.Escape))
        {
            // Scene 10 is the decorating scene; the start items kept across loads must be
            // destroyed or they would carry into the earlier scene.
            if (number == 10)
            {
                obj1 = GameObject.Find("icingAtStart");
                obj2 = GameObject.Find("syrupAtStart");
                obj3 = GameObject.Find("cookieAtStart");
                obj4 = GameObject.Find("addonatstart");
                obj5 = GameObject.Find("drinkatstart");
                obj6 = GameObject.Find("fruitatstart");
                obj7 = GameObject.Find("plateAtStart");
                obj8 = GameObject.Find("forkAtStart");
                obj9 = GameObject.Find("pancake");

                Destroy(obj1);
                Destroy(obj2);
                Destroy(obj3);
                Destroy(obj4);
                Destroy(obj5);
                Destroy(obj6);
                Destroy(obj7);
                Destroy(obj8);
                Destroy(obj9);

                // Clears the selection dialogue flag before leaving so the earlier scene does not
                // reopen with it set.
                AppController.isSelectionDialogue = false;
            }
            // GetKey is true on every frame the key is held, so this may run more than once before
            // the load happens.
            Application.LoadLevel(number);
        }
	
	}
}
