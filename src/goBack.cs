/*
 * When Escape is held, loads the scene whose build index is stored in number. For index 10 it
 * first destroys a fixed set of objects looked up by name and clears
 * AppController.isSelectionDialogue.
 */
using UnityEngine;

public class goBack : MonoBehaviour {

    public int number;

    private GameObject icingAtStart, syrupAtStart, cookieAtStart, addonAtStart, drinkAtStart, fruitAtStart, plateAtStart, forkAtStart, pancake;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKey(KeyCode.Escape))
        {
            if (number == 10)
            {
                // GameObject.Find matches only active objects by name, so these names, with their
                // mixed casing, must match the scene objects exactly as written.
                icingAtStart = GameObject.Find("icingAtStart");
                syrupAtStart = GameObject.Find("syrupAtStart");
                cookieAtStart = GameObject.Find("cookieAtStart");
                addonAtStart = GameObject.Find("addonatstart");
                drinkAtStart = GameObject.Find("drinkatstart");
                fruitAtStart = GameObject.Find("fruitatstart");
                plateAtStart = GameObject.Find("plateAtStart");
                forkAtStart = GameObject.Find("forkAtStart");
                pancake = GameObject.Find("pancake");

                Destroy(icingAtStart);
                Destroy(syrupAtStart);
                Destroy(cookieAtStart);
                Destroy(addonAtStart);
                Destroy(drinkAtStart);
                Destroy(fruitAtStart);
                Destroy(plateAtStart);
                Destroy(forkAtStart);
                Destroy(pancake);

                AppController.isSelectionDialogue = false;
            }
            // Runs for every index, after the cleanup above when number is 10.
            Application.LoadLevel(number);
        }
	
	}
}
