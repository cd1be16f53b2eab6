/*
 * Base for dialogs that show ads: AfterShow requests a banner or interstitial by type, AfterHide
 * removes the banner, and ShowVideo chains the AdDialog overlay with the ad manager's video. The
 * video flow nests callbacks: overlay in, check for a video, play it, on success play the reward
 * animation, pass the result to the caller, show the bonus tips, then hide the overlay.
 */
using UnityEngine;

public class BaseAdDialog<T> : BaseDialog<T> where T : new()
{

    public enum AdType
    {
        Interstitial,   //插屏
        Banner,         //横幅
        Video           //视频
    }


    /// <summary>
    /// AdType.Video matches neither branch and does nothing here; videos go through ShowVideo
    /// instead.
    /// </summary>
    public void AfterShow(AdType adType, string page)
    {
        if(adType == AdType.Banner)
        {
             // The 48 is passed unchanged to ShowBanner.
             LorroFenAdManager.Instance.ShowBanner(48, page); 
        }
        else if (adType == AdType.Interstitial)
        {
            LorroFenAdManager.Instance.ShowInterstitial(page);
        }
    }



    /// <summary>
    /// 展示视频广告
    /// </summary>
    /// <param name="pageType"></param>
    /// <param name="bounsTipsType"></param>
    /// <param name="rewardCount"></param>
    /// <param name="succAtion"></param>
    public void ShowVideo(string pageType, BounsTipsType bounsTipsType, int rewardCount, System.Action<int> succAtion)
    {
        Debug.Log("testvideo1");
        AdDialog.Instance.ShowAD(() =>
        {   //显示广告
            // If no video is available, the overlay is hidden as when the video is closed.
            if(LorroFenAdManager.Instance.HasVideo(pageType))
            {
                Debug.Log("testvideo2");
                LorroFenAdManager.Instance.ShowVideo(pageType, true, (result) =>
                {   //显示回调
                    AdDialog.Instance.RewardAD(() =>
                    {   //给予奖励
                        Debug.Log("testvideo3");
                        // The caller's action runs before the bonus tips, with the result from the
                        // video callback.
                        succAtion(result);
                        GetBonusDialog.Instance.PaddingTips(bounsTipsType, rewardCount, () =>
                        {   //小激励刷新
                            Debug.Log("testvideo4");
                            AdDialog.Instance.HideAD();
                        });
                    });
                },
                (result) =>
                {   //关闭
                    // The close path hides the overlay without the reward animation or tips.
                    AdDialog.Instance.HideAD();
                });
            }
            else
            {
                AdDialog.Instance.HideAD();
            }
        });
    }

    public override void AfterHide()
    {
        base.AfterHide();
        // Runs on every hide, whether or not AfterShow requested a banner.
        LorroFenAdManager.Instance.HideBanner();
    }
}
