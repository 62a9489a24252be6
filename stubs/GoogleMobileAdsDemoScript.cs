// Stand-in for AdMob's sample script, which a scene holds on an object named "AdMob": there is no
// ad network here, so no interstitial is ever loaded.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public void ShowInterstitial() {
		print("AdMob: no interstitial is loaded, so none is shown");
	}
}
