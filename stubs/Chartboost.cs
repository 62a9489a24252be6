// Stand-in for the Chartboost ad SDK (namespace ChartboostSDK): there is no ad network here, so
// no interstitial is ever ready and none is shown.
namespace ChartboostSDK {

	public class CBLocation {
		public static readonly CBLocation GameLoopEnd = new CBLocation();
	}

	public static class Chartboost {
		public static bool hasInterstitial(CBLocation location) => false;
		public static void showInterstitial(CBLocation location) { }
	}
}
