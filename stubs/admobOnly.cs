// Stand-in for the ad service: an interstitial shows nothing, it is only reported as "ad".
using UnityEngine;

public class admobOnly : MonoBehaviour {
	public void showTheInter() {
		Host.Report("ad");
	}
}
