using UnityEngine;

public class addonnextbtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Receives the "ActivateBool" message; nextbutton2script needs this, drinks and fruit set.
	/// </summary>
	void ActivateBool()
	{
		AppController.addonselect=true;
	}
}
