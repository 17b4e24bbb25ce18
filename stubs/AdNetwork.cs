// Stand-in for the ad plug-in: no ad is shown; each call logs what it stood in for.
using UnityEngine;

public static class AdNetwork {
	public static void showAdMobInterstitial() { Debug.Log("AdNetwork.showAdMobInterstitial: no ad here"); }
}

public static class AdMob {
	public static void Hide() { Debug.Log("AdMob.Hide: no ad here"); }
}
