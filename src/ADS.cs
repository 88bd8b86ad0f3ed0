/*
 * Keeps one interstitial and one rewarded ad ready for the game. Start requests both, and each
 * ad's close handler builds and loads a replacement, so the Show methods act on the most recently
 * requested ad. A Show call does nothing while that ad has not loaded; isRewardedVideoReady lets
 * callers check first.
 */
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Loads an interstitial and a rewarded video at Start, shows them on request and loads the next
/// one when an ad closes.
/// </summary>
public class ADS : MonoBehaviour {

    public const string adUnit_interstitial = "AD_UNIT_ID_PLACEHOLDER_INTERSTITIAL";
    public const string adUnit_rewarded_video = "AD_UNIT_ID_PLACEHOLDER_REWARDED_VIDEO";

    private InterstitialAd interstitial;
    private RewardedAd rewardedVideo;

	void Start () {
        CarregarInterstitial();
        CarregarRewardedVideo();
	}

    private void CarregarInterstitial()
    {
        interstitial = new InterstitialAd(adUnit_interstitial);
        // The handler is attached before LoadAd, so closing this ad replaces the field and the old
        // ad object is no longer referenced here.
        interstitial.OnAdClosed += (sender, args) => CarregarInterstitial();
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    private void CarregarRewardedVideo()
    {
        rewardedVideo = new RewardedAd(adUnit_rewarded_video);
        rewardedVideo.OnAdClosed += (sender, args) => CarregarRewardedVideo();
        rewardedVideo.LoadAd(new AdRequest.Builder().Build());
    }

    public bool isRewardedVideoReady()
    {
        return rewardedVideo.IsLoaded();
    }

    public void ShowRewardedAd()
    {
        if (rewardedVideo.IsLoaded()) rewardedVideo.Show();
    }

    public void ShowInterstialAd()
    {
        if (interstitial.IsLoaded()) interstitial.Show();
    }
}
