using UnityEngine;

public class cookienextbtn : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Receives the "ActivateBool" message; scriptonnextbtn needs this, syrup and icing set.
	/// </summary>
	void ActivateBool()
	{
		AppController.cookieselect=true;
	}
}
