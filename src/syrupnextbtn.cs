using UnityEngine;

public class syrupnextbtn : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void ActivateBool()
	{
		// Receives the "ActivateBool" message; scriptonnextbtn needs this, icing and cookie set.
		AppController.syrupselect=true;
	}
}
