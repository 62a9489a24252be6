using UnityEngine;

/// <summary>
/// Sits in the first scene and takes the phone's activity, which sends the analytics events.
/// </summary>
public class GoogleAnalytics : MonoBehaviour {

	public static AndroidJavaObject GAActivity;

	void Awake () {
		GAActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
	}
}
