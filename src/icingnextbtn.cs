using UnityEngine;

public class icingnextbtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Receives the "ActivateBool" message; scriptonnextbtn needs this, syrup and cookie set.
	/// </summary>
	void ActivateBool()
	{
		AppController.icingselect=true;
	}
}
