// Plain stand-ins for the ad SDKs (GoogleMobileAds.Api, ChartboostSDK,
// UnityEngine.Advertisements). They reach no network and show nothing: each call is recorded by the
// host (ad unit, position, loaded, shown, hidden, child-directed) and printed.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        internal bool childDirected;

        public class Builder
        {
            readonly AdRequest request = new AdRequest();

            public Builder TagForChildDirectedTreatment(bool tag)
            {
                request.childDirected = tag;
                return this;
            }

            public AdRequest Build() { return request; }
        }
    }

    public class BannerView
    {
        readonly string unit;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            unit = adUnitId;
            Host.Record("BannerView " + unit + " " + position);
        }

        public void LoadAd(AdRequest request) { Host.Record("BannerView.LoadAd " + unit + (request.childDirected ? " child-directed" : "")); }
        public void Show() { Host.Record("BannerView.Show " + unit); }
        public void Hide() { Host.Record("BannerView.Hide " + unit); }
    }

    public class InterstitialAd
    {
        readonly string unit;

        public InterstitialAd(string adUnitId) { unit = adUnitId; }

        public void LoadAd(AdRequest request) { Host.Record("InterstitialAd.LoadAd " + unit + (request.childDirected ? " child-directed" : "")); }
        public void Show() { Host.Record("InterstitialAd.Show " + unit); }
    }
}

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
        public override string ToString() { return "Default"; }
    }

    public static class Chartboost
    {
        public static void cacheInterstitial(CBLocation location) { Host.Record("Chartboost.cacheInterstitial " + location); }
        public static void showInterstitial(CBLocation location) { Host.Record("Chartboost.showInterstitial " + location); }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>Set by the host: whether this platform has Unity Ads.</summary>
        public static bool isSupported = true;
        /// <summary>Set by the host: with no network, no ad is ever loaded unless it says so.</summary>
        public static bool adLoaded;
        static bool initialized;

        public static void Initialize(string gameId)
        {
            initialized = true;
            Host.Record("Advertisement.Initialize " + gameId);
        }

        public static bool IsReady() { return initialized && adLoaded; }
        public static void Show() { Host.Record("Advertisement.Show"); }
    }
}

namespace DG.Tweening
{
    /// <summary>Only the namespace is named by the scripts.</summary>
    public static class DOTween { }
}

namespace UnityStandardAssets.ImageEffects
{
    /// <summary>Only the namespace is named by the scripts.</summary>
    public static class ImageEffects { }
}
