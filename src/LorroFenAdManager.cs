using System;
using TelleVan.Ad;
using UnityEngine;

/// <summary>
/// The game's side of the ad SDK, and the links that About Us opens.
/// </summary>
public class LorroFenAdManager : Singleton<LorroFenAdManager>
{
    /// <summary>
    /// Android's Gravity.TOP; any other gravity puts the banner at the bottom.
    /// </summary>
    private const int GRAVITY_TOP = 48;
    private const string EMAIL = "support@example.com";

    private readonly IAd _ad = new AdSdk();

    public void ShowBanner(int gravity, string page)
    {
        _ad.ShowBanner(gravity == GRAVITY_TOP ? BannerAnchor.Top : BannerAnchor.Bottom, page);
    }

    public void HideBanner()
    {
        _ad.HideBanner();
    }

    public bool HasInterstitial(string page)
    {
        return _ad.HasInterstitial(page);
    }

    public void ShowInterstitial(string page)
    {
        if (HasInterstitial(page))
        {
            _ad.ShowInterstitial(page, 0, 0);
        }
    }

    public bool HasVideo(string page)
    {
        return _ad.HasVideo(page);
    }

    /// <summary>
    /// The video's result goes to onSuccess when above zero (watched through), else to onClose.
    /// </summary>
    public void ShowVideo(string page, bool isReward, Action<int> onSuccess, Action<int> onClose)
    {
        _ad.ShowVideo(page, 0, (result) =>
        {
            if (result > 0)
            {
                onSuccess(result);
            }
            else
            {
                onClose(result);
            }
        });
    }

    public void SkipQQ(string qq)
    {
        Application.OpenURL("mqqwpa://im/chat?chat_type=wpa&uin=" + qq);
    }

    /// <summary>
    /// Opens the mail app to the address that the About Us view shows.
    /// </summary>
    public void OpenEmail()
    {
        Application.OpenURL("mailto:" + EMAIL);
    }
}
