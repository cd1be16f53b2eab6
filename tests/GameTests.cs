/*
 * Drives About Us, the ad overlay and the rewarded video through their public calls and checks
 * three effects: which root objects GameObject.Find still sees, the texts under Window/, and what
 * was written to Console. xunit builds a new GameTests for every test, so the constructor runs
 * each time. It resets the AdSdk statics and the language, and points Console at a fresh writer.
 * That keeps one test's settings and log lines out of the next. Press clears the log after opening
 * the dialog, so it returns only the button's own output.
 */
using System;
using System.IO;
using TelleVan.Ad;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The dialogs are shared singletons, so every test stays in this one class: xunit runs a class's
/// tests one at a time. Each test reads the stand-ins' log lines.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Console.SetOut in the constructor sends every Debug.Log line here, because Debug.Log writes
    /// to Console.
    /// </summary>
    private readonly StringWriter _log = new StringWriter();

    public GameTests()
    {
        // These AdSdk fields are static and some tests change them, so each test starts with every
        // ad ready and a watched-through video result of 1.
        AdSdk.Ready = true;
        AdSdk.Result = 1;
        // Language sits on a shared singleton, and one test switches it to English.
        LanguageManager.Instance.Language = LanguageType.Chinese;
        Console.SetOut(_log);
    }

    private static Transform OpenAboutUs()
    {
        AboutUsDialog.Instance.ShowByAnim();
        // Find sees only active root objects, so this works only while ShowByAnim leaves the panel
        // shown.
        return GameObject.Find("AboutUsDialog").transform;
    }

    private static string TextOf(Transform panel, string path)
    {
        return panel.Find("Window/" + path).GetComponent<Text>().text;
    }

    private string Press(string path)
    {
        Transform panel = OpenAboutUs();
        // Opening the dialog writes its own lines (the banner request), so the log is cleared
        // before the click.
        _log.GetStringBuilder().Clear();
        panel.Find("Window/" + path).GetComponent<Button>().onClick.Invoke();
        return _log.ToString();
    }

    [Fact]
    public void AdOverlayRunsItsHandlesAndHides()
    {
        AdDialog overlay = AdDialog.Instance;
        string steps = "";
        overlay.ShowAD(() => steps += "show ");
        overlay.RewardAD(() => steps += "reward ");
        // The hide handle expects True, so HideAD must run the handle before the overlay leaves
        // the scene.
        overlay.HideAD(() => steps += "hide:" + (GameObject.Find("AdDialog") != null));
        Assert.Equal("show reward hide:True", steps);
        Assert.Null(GameObject.Find("AdDialog"));

        // Without handles the overlay must still show and hide.
        overlay.ShowAD();
        Assert.NotNull(GameObject.Find("AdDialog"));
        overlay.HideAD();
        Assert.Null(GameObject.Find("AdDialog"));
    }

    [Fact]
    public void AboutUsOpensWithItsTextsVersionAndBanner()
    {
        Transform panel = OpenAboutUs();
        Assert.Contains("AdSdk ShowBanner Top main", _log.ToString());
        Assert.Equal("关于我们", TextOf(panel, "Title/TxtTitle"));
        Assert.Equal("QQ：", TextOf(panel, "AboutQQ/TxtInfo"));
        Assert.Equal("电话：", TextOf(panel, "AboutTel/TxtInfo"));
        Assert.Equal("邮箱：", TextOf(panel, "AboutEmail/TxtInfo"));
        Assert.Equal("关注我们的微信公众号", TextOf(panel, "TxtLorroFen"));
        Assert.Equal("微信关注", TextOf(panel, "BtnLorroFen/TxtBtn"));
        // Application.version returns "1.0" here, so the label reads "版本号：" followed by 1.0.
        Assert.Equal("版本号：1.0", TextOf(panel, "TxtVersion"));
        Assert.Equal("123456789", TextOf(panel, "AboutQQ/TxtValue"));
        Assert.Equal("400-000-0000", TextOf(panel, "AboutTel/TxtValue"));
        Assert.Equal("support@example.com", TextOf(panel, "AboutEmail/TxtValue"));

        // The texts must follow the new language when the dialog reopens, not only on its first
        // load.
        LanguageManager.Instance.Language = LanguageType.English;
        panel = OpenAboutUs();
        Assert.Equal("About Us", TextOf(panel, "Title/TxtTitle"));
        Assert.Equal("Follow", TextOf(panel, "BtnLorroFen/TxtBtn"));
        Assert.Equal("Version: 1.0", TextOf(panel, "TxtVersion"));
    }

    [Fact]
    public void AboutUsCloseClicksThenHidesWithItsBanner()
    {
        // Replace drops carriage returns, so the expected lines also match where the newline is
        // \r\n.
        Assert.Equal("PlayOneShot BtnClick\nAdSdk HideBanner\n", Press("BtnClose").Replace("\r", ""));
        Assert.Null(GameObject.Find("AboutUsDialog"));
    }

    [Fact]
    public void AboutUsQQOpensTheChat()
    {
        Assert.Equal("PlayOneShot BtnClick\nOpenURL mqqwpa://im/chat?chat_type=wpa&uin=123456789\n", Press("AboutQQ/TxtValue").Replace("\r", ""));
    }

    [Fact]
    public void AboutUsEmailOpensTheAddressItShows()
    {
        string email = TextOf(OpenAboutUs(), "AboutEmail/TxtValue");
        // The mailto address is compared with the shown text, so both must stay the same string.
        Assert.Equal("PlayOneShot BtnClick\nOpenURL mailto:" + email + "\n", Press("AboutEmail/TxtValue").Replace("\r", ""));
    }

    [Fact]
    public void AboutUsTelAndWechatDoNothing()
    {
        // Each Press reopens About Us, and both presses write nothing, so the joined output is
        // empty.
        Assert.Equal("", Press("AboutTel/TxtValue") + Press("BtnLorroFen"));
        Assert.NotNull(GameObject.Find("AboutUsDialog"));
    }

    [Fact]
    public void PageAdsShowTheirAdAndHideTheBanner()
    {
        AboutUsDialog dialog = AboutUsDialog.Instance;
        dialog.AfterShow(AboutUsDialog.AdType.Banner, "shop");
        dialog.AfterShow(AboutUsDialog.AdType.Interstitial, "shop");
        dialog.AfterShow(AboutUsDialog.AdType.Video, "shop");
        AdSdk.Ready = false;
        dialog.AfterShow(AboutUsDialog.AdType.Interstitial, "none");
        dialog.AfterHide();
        // Trace: the banner goes on top for "shop", and the interstitial shows because Ready is
        // true. Video writes nothing through AfterShow. With Ready false, the "none" interstitial
        // is skipped. AfterHide hides the banner.
        Assert.Equal("AdSdk ShowBanner Top shop\nAdSdk ShowInterstitial shop\nAdSdk HideBanner\n", _log.ToString().Replace("\r", ""));
    }

    [Fact]
    public void RewardedVideoRewardsOnlyWhenWatchedThrough()
    {
        int reward = 0;
        // 5 is above zero, so the callback gets 5 (the ad result, not the 100 coins), and the
        // Money tips for 100 are logged.
        AdSdk.Result = 5;
        AboutUsDialog.Instance.ShowVideo("main", BounsTipsType.Money, 100, result => reward = result);
        Assert.Equal(5, reward);
        Assert.Contains("获得100金币", _log.ToString());
        Assert.Null(GameObject.Find("AdDialog"));

        reward = -1;
        // 0 takes the close path, so reward keeps -1 and the overlay still ends hidden.
        AdSdk.Result = 0;
        AboutUsDialog.Instance.ShowVideo("main", BounsTipsType.Money, 100, result => reward = result);
        Assert.Equal(-1, reward);
        Assert.Null(GameObject.Find("AdDialog"));

        // With no video ready the callback never runs, and no overlay is left behind.
        AdSdk.Ready = false;
        AboutUsDialog.Instance.ShowVideo("main", BounsTipsType.Money, 100, result => reward = result);
        Assert.Equal(-1, reward);
        Assert.Null(GameObject.Find("AdDialog"));
    }
}
