/*
 * Shows an about panel with localized titles, contact buttons and the app version, and asks the
 * base class for a banner ad while it is open. Init must run first: it finds every child widget by
 * path under PanelTran, sends all five button clicks to one dispatcher, and binds an event on the
 * out animation. Closing only plays the out animation, and that bound event calls Hide, so the
 * panel disappears after the animation rather than at once. AfterShow rewrites all texts on every
 * show, so a language change takes effect the next time the panel opens.
 */
using UnityEngine;
using UnityEngine.UI;


public class AboutUsDialog : BaseAdDialog<AboutUsDialog>
{

    #region 成员变量
    /// <summary>
    /// Clip names looked up on the panel's Animation component; the out clip must already exist
    /// when Init runs, because its event is bound there.
    /// </summary>
    private const string ANIM_NAME_IN = "UI_Window_In";
    private const string ANIM_NAME_OUT = "UI_Window_Out";


    private Animation _anim;

    private Text _txtTitle;
    private Text _txtQQTitle;
    private Text _txtTelTitle;
    private Text _txtEmailTitle;
    private Text _txtWechatTitle;


    private MultiImageButton _btnWechat;
    private MultiImageButton _btnQQ;
    private MultiImageButton _btnTel;
    private MultiImageButton _btnEmail;

    private Text _txtBtnWechat;
    private Text _txtVersion;
    private Button _btnClose;

    private Text _txtBtnQQ;
    private Text _txtBtnTel;
    private Text _txtBtnEmail;

    #endregion

    #region 重写父类方法


    public override void Init()
    {
        base.Init();
        _txtTitle = PanelTran.Find("Window/Title/TxtTitle").GetComponent<Text>();
        _txtQQTitle = PanelTran.Find("Window/AboutQQ/TxtInfo").GetComponent<Text>();
        _txtTelTitle = PanelTran.Find("Window/AboutTel/TxtInfo").GetComponent<Text>();
        _txtEmailTitle = PanelTran.Find("Window/AboutEmail/TxtInfo").GetComponent<Text>();
        _txtWechatTitle = PanelTran.Find("Window/TxtLorroFen").GetComponent<Text>();

        _btnWechat = PanelTran.Find("Window/BtnLorroFen").GetComponent<MultiImageButton>();
        _txtBtnWechat = PanelTran.Find("Window/BtnLorroFen/TxtBtn").GetComponent<Text>();
        _txtVersion = PanelTran.Find("Window/TxtVersion").GetComponent<Text>();
        _btnClose = PanelTran.Find("Window/BtnClose").GetComponent<Button>();

        _txtBtnQQ = PanelTran.Find("Window/AboutQQ/TxtValue").GetComponent<Text>();
        _txtBtnTel = PanelTran.Find("Window/AboutTel/TxtValue").GetComponent<Text>();
        _txtBtnEmail = PanelTran.Find("Window/AboutEmail/TxtValue").GetComponent<Text>();
        // These buttons sit on the same objects as the value texts found above, so the shown value
        // itself is the clickable area.
        _btnQQ = PanelTran.Find("Window/AboutQQ/TxtValue").GetComponent<MultiImageButton>();
        _btnTel = PanelTran.Find("Window/AboutTel/TxtValue").GetComponent<MultiImageButton>();
        _btnEmail = PanelTran.Find("Window/AboutEmail/TxtValue").GetComponent<MultiImageButton>();
         

        _anim = PanelTran.GetComponent<Animation>();

        // Each lambda passes its own field so OnBtnClick can tell the buttons apart by reference.
        _btnClose.onClick.AddListener(() => { OnBtnClick(_btnClose); });
        _btnEmail.onClick.AddListener(() => { OnBtnClick(_btnEmail); });
        _btnQQ.onClick.AddListener(() => { OnBtnClick(_btnQQ); });
        _btnTel.onClick.AddListener(() => { OnBtnClick(_btnTel); });
        _btnWechat.onClick.AddListener(() => { OnBtnClick(_btnWechat); });

        // Binds OnAnimOutEnd to the out clip at 1.0f, which is how HideByAnim eventually hides the
        // panel.
        AnimationEventLoader.BuildBind(_anim).AddAnimationEvent(_anim.GetClip(ANIM_NAME_OUT), 1.0f, OnAnimOutEnd);
    }

    public override void CanvasHideLogic()
    {
        base.CanvasHideLogic();

        // Guards the case where the panel is hidden before Init has assigned the animation.
        if (_anim != null)
        {
            _anim.Stop();
        }
    }

    public override void AfterShow()
    {
        base.AfterShow();

        // Requests a banner for page "main"; BaseAdDialog.AfterHide removes it when this panel
        // hides.
        AfterShow(AdType.Banner, "main");

        _txtTitle.text = LanguageManager.Instance.GetValue(1002001);
        _txtQQTitle.text = LanguageManager.Instance.GetValue(1002002);
        _txtTelTitle.text = LanguageManager.Instance.GetValue(1002003);
        _txtEmailTitle.text = LanguageManager.Instance.GetValue(1002004);
        _txtWechatTitle.text = LanguageManager.Instance.GetValue(1002005);

        _txtBtnWechat.text = LanguageManager.Instance.GetValue(1002006);
        // Key 1002007 is a format string that receives Application.version.
        _txtVersion.text = LanguageManager.Instance.GetValueToFormat(1002007, Application.version);
    }

    public override void AfterHide()
    {
        base.AfterHide();
    }

    #endregion

    #region 成员函数

    public void ShowByAnim()
    {
        // Show comes before Play so the panel is active when the in animation starts.
        Show(true);
        _anim.Play(ANIM_NAME_IN);
    }

    public void HideByAnim()
    {
        // Does not hide by itself; OnAnimOutEnd, fired by the event bound in Init, does.
        _anim.Play(ANIM_NAME_OUT);
    }

    #endregion

    #region 事件

    private void OnAnimOutEnd()
    {
        Hide();
    }

    private void OnBtnClick(Button btn)
    {
        // Compared against the fields set in Init; each handled branch plays the click sound
        // before acting.
        if (btn == _btnClose)
        {
            UISounds.Instance.PlaySound(UISounds.UISoundType.BtnClick);
            HideByAnim();
        }
        else if (btn == _btnQQ)
        {
            UISounds.Instance.PlaySound(UISounds.UISoundType.BtnClick);
            LorroFenAdManager.Instance.SkipQQ("123456789");
        }
        else if (btn == _btnEmail)
        {
            UISounds.Instance.PlaySound(UISounds.UISoundType.BtnClick);
            LorroFenAdManager.Instance.OpenEmail();
        }

    }


    #endregion

}
