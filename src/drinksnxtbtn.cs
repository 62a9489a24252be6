using UnityEngine;

public class drinksnxtbtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Receives the "ActivateBool" message; nextbutton2script needs this, add-on and fruit set.
	/// </summary>
	void ActivateBool()
	{
		AppController.drinkselect=true;
	}
}
