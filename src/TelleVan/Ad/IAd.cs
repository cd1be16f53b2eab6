/*
 * Declares the ad contract: a banner anchor and an interface with an enable flag plus paired Has
 * and Show calls for interstitial, banner, video, more, native and gift ads, most keyed by a page
 * type string.
 */
using System;
using TelleVan.Messages;

namespace TelleVan.Ad
{
    public enum BannerAnchor
    {
        Top,
        Bottom
    }

    public interface IAd
    {
        bool enable { get; set; }

        bool HasInterstitial(string pageType);

        void ShowInterstitial();

        void ShowInterstitial(string pageType, int adType, int customVal);

        void ShowSpecialInterstitial(bool isShowBefore, string pageType, int adType, int customVal);

        void ShowBanner(BannerAnchor anchor, string pageType);

        void HideBanner();

        bool HasBanner(string pageType);

        /// <summary>
        /// The video outcome comes back as an int through the onPlayVideo callback, not as a return
        /// value.
        /// </summary>
        void ShowVideo(string pageType, int customVal, Action<int> onPlayVideo);

        bool HasVideo(string pageType);

        void ShowMore(string pageType);

        bool HasMore(string pageType);

        void ShowNative(int width, int height, int x, int y, string pageType);

        bool HasNative(string pageType);

        void HideNative();

        bool HasInterstitialGift(string pageType);

        void ShowGift(string pageType, int customVal);

        bool CheckCtrl(string key);

        void ShowExit();

        void SetLevel(int level);
    }
}
