using UnityEngine;
using GoogleMobileAds.Api;

public class reklamiste : MonoBehaviour
{
    // Static, so the ad outlives the scene that asked for it; reklamgoster polls it.
    public static InterstitialAd reklamObjesi;

    public string reklamId;

    private void Awake()
    {
        reklamObjesi = new InterstitialAd();
        reklamObjesi.CreateInterstitialAd(reklamId);
        reklamObjesi.LoadAd(new AdRequest());
    }
}
