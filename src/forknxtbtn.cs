using UnityEngine;

public class forknxtbtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Receives the "ActivateBool" message; with plates also set, nextbutton10 shows its button.
	/// </summary>
	void ActivateBool()
	{
		AppController.forks=true;
	}
}
