using UnityEngine;

public class platenxtbtn : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Receives the "ActivateBool" message; with forks also set, nextbutton10 shows its button.
	/// </summary>
	void ActivateBool()
	{
		AppController.plates=true;
	}
}
