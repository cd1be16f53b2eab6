// Stand-in for the ad network's SDK: no ads are shown; each call is logged through Debug.Log.
// Ready (every ad available) and Result (what a video reports; it ends at once) are set by tests and tries.
using System;
using UnityEngine;

namespace TelleVan.Ad
{
    public class AdSdk : IAd
    {
        public static bool Ready = true;
        public static int Result = 1;

        public bool enable { get; set; } = true;
        public bool HasInterstitial(string pageType) => Ready;
        public void ShowInterstitial() => Debug.Log("AdSdk ShowInterstitial");
        public void ShowInterstitial(string pageType, int adType, int customVal) => Debug.Log($"AdSdk ShowInterstitial {pageType}");
        public void ShowSpecialInterstitial(bool isShowBefore, string pageType, int adType, int customVal) => Debug.Log($"AdSdk ShowSpecialInterstitial {pageType}");
        public void ShowBanner(BannerAnchor anchor, string pageType) => Debug.Log($"AdSdk ShowBanner {anchor} {pageType}");
        public void HideBanner() => Debug.Log("AdSdk HideBanner");
        public bool HasBanner(string pageType) => Ready;
        public void ShowVideo(string pageType, int customVal, Action<int> onPlayVideo) { Debug.Log($"AdSdk ShowVideo {pageType} -> {Result}"); onPlayVideo(Result); }
        public bool HasVideo(string pageType) => Ready;
        public void ShowMore(string pageType) => Debug.Log($"AdSdk ShowMore {pageType}");
        public bool HasMore(string pageType) => Ready;
        public void ShowNative(int width, int height, int x, int y, string pageType) => Debug.Log($"AdSdk ShowNative {pageType}");
        public bool HasNative(string pageType) => Ready;
        public void HideNative() => Debug.Log("AdSdk HideNative");
        public bool HasInterstitialGift(string pageType) => Ready;
        public void ShowGift(string pageType, int customVal) => Debug.Log($"AdSdk ShowGift {pageType}");
        public bool CheckCtrl(string key) => Ready;
        public void ShowExit() => Debug.Log("AdSdk ShowExit");
        public void SetLevel(int level) => Debug.Log($"AdSdk SetLevel {level}");
    }
}
