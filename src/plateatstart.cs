/*
 * Shows the chosen plate sprite.
 */
using UnityEngine;

public class plateatstart : MonoBehaviour {
	
	public Sprite[] plates;
	private SpriteRenderer GameobjRenderer;
	
	
	void Awake () 
	{
		GameobjRenderer=GetComponent<SpriteRenderer>();
	}

	void Update () 
	{
	
	}
	
	void DeactivatePlates()
	{
	}
	
	public void LoadPlate()
	{
		// SelectedPlate must be a valid index into plates.
		GameobjRenderer.sprite=plates[AppController.SelectedPlate];
	}
	
}
