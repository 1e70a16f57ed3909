// Stand-in for the AdmobVNTIS plugin's interstitial component: no ad service, an interstitial is shown as a log line.
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	public void showInterstitial()
	{
		Debug.Log("AdMob interstitial shown by AdmobVNTIS");
	}
}
