using UnityEngine;

public class fruitnxtbtn : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Receives the "ActivateBool" message; nextbutton2script needs this, drinks and add-on set.
	/// </summary>
	void ActivateBool()
	{
		AppController.fruitselect=true;
	}
}
