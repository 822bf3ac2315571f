// Stand-in for the AdMob interstitial ad plugin: an ad service, not rebuilt; it only says when an ad would show.
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
    public virtual void showInterstitialImmediately() => System.Console.WriteLine("interstitial ad shown");
}
