using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tips popup for a bonus; at the end of its clip it hides and runs the caller's handle.
/// </summary>
public class GetBonusDialog : BaseDialog<GetBonusDialog>
{
    private const string ANIM_NAME_TIPS = "UI_Bonus_Tips";
    /// <summary>
    /// The tips text of a BounsTipsType is the key TIPS_KEY + its value.
    /// </summary>
    private const int TIPS_KEY = 1003001;

    private Animation _anim;
    private Text _txtTips;
    private Action _tipsHandle;

    public override void Init()
    {
        base.Init();
        _txtTips = PanelTran.Find("TxtTips").GetComponent<Text>();
        _anim = PanelTran.GetComponent<Animation>();
        AnimationEventLoader.BuildBind(_anim).AddAnimationEvent(_anim.GetClip(ANIM_NAME_TIPS), 1.0f, OnAnimTipsEnd);
    }

    public void PaddingTips(BounsTipsType bounsTipsType, int count, Action handle)
    {
        Show();
        _tipsHandle = handle;
        _txtTips.text = LanguageManager.Instance.GetValueToFormat(TIPS_KEY + (int)bounsTipsType, count);
        Debug.Log(_txtTips.text);
        _anim.Play(ANIM_NAME_TIPS);
    }

    private void OnAnimTipsEnd()
    {
        Hide();
        if (_tipsHandle != null)
        {
            _tipsHandle();
        }
    }
}
