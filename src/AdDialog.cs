/*
 * Runs an ad overlay as three animation phases (in, reward, out), each calling a caller-supplied
 * handler when its clip's bound event fires. A phase stores its handler in a field when it starts
 * and reads it when the event fires, so starting the same phase again before then replaces the
 * pending handler. Init must run before any phase so the events are bound, and the out phase
 * finishes by hiding the dialog.
 */
using UnityEngine;

public class AdDialog : BaseDialog<AdDialog>
{
    Animation _anim;

    private const string UI_AD_SHOW = "UI_AD_In";
    private const string UI_AD_REWARD = "UI_AD_Back1";
    private const string UI_AD_HIDE = "UI_AD_Out";

    OnAnimEventHandle _showADHandle;
    OnAnimEventHandle _rewardADHandle;
    OnAnimEventHandle _hideADHandle;




    public override void Init()
    {
        base.Init();
        Debug.Log(PanelTran.name);
        _anim = PanelTran.GetComponent<Animation>();
        AnimationEventLoader animEvent = AnimationEventLoader.BuildBind(_anim);
        animEvent.AddAnimationEvent(_anim.GetClip(UI_AD_SHOW), 1.0f, InvokeShowAD);
        animEvent.AddAnimationEvent(_anim.GetClip(UI_AD_REWARD), 1.0f, InvokeRewardAD);
        animEvent.AddAnimationEvent(_anim.GetClip(UI_AD_HIDE), 1.0f, InvokeHideAD);
    }

    public void ShowAD(OnAnimEventHandle showADHandle = null)
    {
        Show();
        // Stored before Play so the bound event, fired later, finds this handler.
        _showADHandle = showADHandle;
        _anim.Play(UI_AD_SHOW);
    }

    /// <summary>
    /// 进入的时候
    /// </summary>
    public void InvokeShowAD()
    {
        if (_showADHandle != null)
        {
            _showADHandle();
        }
    }

    public void RewardAD(OnAnimEventHandle rewardADHandle = null)
    {
        _rewardADHandle = rewardADHandle;
        _anim.Play(UI_AD_REWARD);
    }

    /// <summary>
    /// 获得奖励的时候
    /// </summary>
    public void InvokeRewardAD()
    {
        if (_rewardADHandle != null)
        {
            _rewardADHandle();
        }
    }

    public void HideAD(OnAnimEventHandle hideADHandle = null)
    {
        _hideADHandle = hideADHandle;
        _anim.Play(UI_AD_HIDE);
    }


    /// <summary>
    /// 退出的时候
    /// </summary>
    public void InvokeHideAD()
    {
        if (_hideADHandle != null)
        {
            _hideADHandle();
        }
        // Hide runs after the handler, so the handler still sees the dialog shown.
        Hide();
    }


    public delegate void OnAnimEventHandle();
} 
