/*
 * Wraps Google Mobile Ads for one scene. It builds a shared ad request and uses it to load a
 * banner, an interstitial and a reward-based video, and it logs each SDK event through print.
 * Start must run before any video request, because it fetches the reward-video singleton and
 * subscribes the video handlers. Interstitials rotate between two ad unit ids using the "ADname"
 * PlayerPrefs string: RequestInterstitial reads it to pick a unit, and ShowInterstitial flips it
 * after a successful show.
 */
using UnityEngine;
using System;
using GoogleMobileAds;
using GoogleMobileAds.Api;

/// <summary>
/// AD for admov class
/// </summary>
public class AD : MonoBehaviour
{
    private BannerView bannerView;
    /// <summary>
    /// Replaced on every RequestInterstitial call and null until the first one, so ShowInterstitial
    /// needs a request to have run before it.
    /// </summary>
    private InterstitialAd interstitial;
    private RewardBasedVideoAd rewardBasedVideo;

    /// <summary>
    /// Smoothed frame time in seconds, advanced once per frame in Update.
    /// </summary>
    private float deltaTime = 0.0f;

    public static string OutputMessage
    {
        set { outputMessage = value; }
    }

    private static string outputMessage = string.Empty;

    // Use this for initialization
    void Start()
    {
        // The SDK hands out one shared reward-video object, so each AD instance adds its own
        // handlers to it; with several instances, every video event is logged once per instance.
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        // Called when an ad request has successfully loaded.
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        // Called when an ad request failed to load.
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        // Called when an ad is shown.
        rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        // Called when the ad starts to play.
        rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        // Called when the user should be rewarded for watching a video.
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        // Called when the ad is closed.
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        // Called when the ad click caused the user to leave the application.
        rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
    }

    // Update is called once per frame
    void Update()
    {
        // This is an exponential moving average: each frame moves 10% of the way toward the latest
        // frame time. For example, 0.020 followed by a 0.030 frame becomes 0.021.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }

    /// <summary>
    /// Each call builds a new banner at the top of the screen and overwrites the bannerView
    /// reference.
    /// </summary>
    private void RequestBanner()
    {
        string adUnitId = "INSERT_ANDROID_BANNER_AD_UNIT_ID_HERE";

        // Create a smart banner at the top of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
        // Register for ad events.
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdLoaded += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
        // Load a banner ad.
        bannerView.LoadAd(createAdRequest());
    }

    /// <summary>
    /// The stored "ADname" picks the unit. Exactly "SG" selects the first id; anything else,
    /// including a missing key, selects the second.
    /// </summary>
    public void RequestInterstitial()
    {
		string ADname = PlayerPrefs.GetString("ADname");
		string adUnitId;
		if (ADname == "SG"){
			adUnitId = "YOUR_FIRST_INTERSTITIAL_AD_UNIT_ID";
		} else {
			adUnitId = "YOUR_SECOND_INTERSTITIAL_AD_UNIT_ID";
		}

        // Create an interstitial.
        interstitial = new InterstitialAd(adUnitId);
        // Register for ad events.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        interstitial.OnAdOpening += HandleInterstitialOpened;
        interstitial.OnAdClosed += HandleInterstitialClosed;
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
        // Load an interstitial ad.
        interstitial.LoadAd(createAdRequest());
    }

    // Returns an ad request with custom ad targeting.
    private AdRequest createAdRequest()
    {
        // Every ad format loads with this same chain, so test devices, targeting and extras added
        // here apply to banner, interstitial and video requests alike.
        return new AdRequest.Builder()
            .AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
            .AddKeyword("game")
            .SetGender(Gender.Male)
            .SetBirthday(new DateTime(1985, 1, 1))
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }

    /// <summary>
    /// Loads into the singleton fetched in Start. Unlike the other formats, the unit id goes to
    /// LoadAd instead of a constructor.
    /// </summary>
    private void RequestRewardBasedVideo()
    {
		string adUnitId = "INSERT_ANDROID_REWARD_BASED_VIDEO_AD_UNIT_ID_HERE";

        rewardBasedVideo.LoadAd(createAdRequest(), adUnitId);
    }

    /// <summary>
    /// Only a loaded ad is shown, and only then is "ADname" toggled between "SG" and "Priralio", so
    /// the next RequestInterstitial uses the other unit. If the ad is not ready, the rotation stays
    /// where it was.
    /// </summary>
    public void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
			string ADname = PlayerPrefs.GetString("ADname");
			if (ADname == "SG"){
				PlayerPrefs.SetString("ADname","Priralio");
			} else {
				PlayerPrefs.SetString("ADname","SG");
			}
        }
        else
        {
            print("Interstitial is not ready yet.");
        }
    }

    /// <summary>
    /// Shows only an already loaded video; otherwise it just logs, and nothing here requests
    /// another one.
    /// </summary>
    private void ShowRewardBasedVideo()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            print("Reward based video ad is not ready yet.");
        }
    }

    #region Banner callback handlers

    /// <summary>
    /// Banner handlers only log; none of them reloads, hides or destroys the banner.
    /// </summary>
    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
        print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }

    #endregion

    #region Interstitial callback handlers

    /// <summary>
    /// Interstitial handlers only log. In particular, closing does not request the next
    /// interstitial, so RequestInterstitial has to be called again before the next
    /// ShowInterstitial.
    /// </summary>
    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        print("HandleInterstitialLoaded event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: "
                            + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
        print("HandleInterstitialClosing event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }

    #endregion

    #region RewardBasedVideo callback handlers

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLoaded event received.");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoClosed event received");
    }

    /// <summary>
    /// Reports the reward the SDK delivered. For example, amount 10 with type "coins" prints
    /// "...for 10 coins". No game state such as the coin balance is changed here.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        print(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }

    #endregion
}
