// Stand-in for the Google Mobile Ads SDK (AdMob): no network and no ad shown; an ad is loaded as soon as it is asked for.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";
        public List<string> TestDevices = new List<string>();
        public List<string> Keywords = new List<string>();
        public Gender Gender;
        public DateTime Birthday;
        public bool TagForChildDirectedTreatment;
        public Dictionary<string, string> Extras = new Dictionary<string, string>();

        // keeps what it is given
        public class Builder
        {
            private AdRequest request = new AdRequest();

            public Builder AddTestDevice(string deviceId)
            {
                request.TestDevices.Add(deviceId);
                return this;
            }

            public Builder AddKeyword(string keyword)
            {
                request.Keywords.Add(keyword);
                return this;
            }

            public Builder SetGender(Gender gender)
            {
                request.Gender = gender;
                return this;
            }

            public Builder SetBirthday(DateTime birthday)
            {
                request.Birthday = birthday;
                return this;
            }

            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
            {
                request.TagForChildDirectedTreatment = tagForChildDirectedTreatment;
                return this;
            }

            public Builder AddExtra(string key, string value)
            {
                request.Extras[key] = value;
                return this;
            }

            public AdRequest Build()
            {
                return request;
            }
        }
    }

    public enum Gender
    {
        Male
    }

    public enum AdPosition
    {
        Top
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class Reward : EventArgs
    {
        public string Type;
        public double Amount;
    }

    // what the banner, the interstitial and the rewarded video share: loaded when asked, then shown once
    public class Ad
    {
        public EventHandler<EventArgs> OnAdLoaded;
        public EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public EventHandler<EventArgs> OnAdOpening;
        public EventHandler<EventArgs> OnAdClosed;
        public EventHandler<EventArgs> OnAdLeavingApplication;
        private bool loaded;

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            // OnAdLoaded fires before LoadAd returns and OnAdFailedToLoad never fires; the real
            // SDK loads over the network and raises either event later.
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            loaded = false;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            // Opening and closing fire back to back with nothing displayed; the real SDK raises
            // OnAdClosed when the user dismisses the ad.
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class BannerView : Ad
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }
    }

    public class InterstitialAd : Ad
    {
        public InterstitialAd(string adUnitId)
        {
        }
    }

    public class RewardBasedVideoAd : Ad
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
        public EventHandler<EventArgs> OnAdStarted;
        /// <summary>
        /// This stub never raises OnAdStarted or OnAdRewarded, unlike the real SDK during playback.
        /// </summary>
        public EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            LoadAd(request);
        }
    }
}
