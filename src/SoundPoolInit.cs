using UnityEngine;

/// <summary>
/// Sits in the first scene and takes the phone's activity, which plays every click sound.
/// </summary>
public class SoundPoolInit : MonoBehaviour {

	public static AndroidJavaObject activity;

	void Awake () {
		activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
	}
}
