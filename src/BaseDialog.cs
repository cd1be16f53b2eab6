using UnityEngine;

/// <summary>
/// A dialog whose panel is the view Resources/UI/&lt;class name&gt;, loaded the first time it shows.
/// </summary>
public class BaseDialog<T> : Singleton<T> where T : new()
{
    protected Transform PanelTran;

    public virtual void Init()
    {
        GameObject panel = Object.Instantiate(Resources.Load<GameObject>("UI/" + typeof(T).Name));
        PanelTran = panel.transform;
    }

    /// <summary>
    /// No caller says what the flag changes; it changes nothing beyond showing.
    /// </summary>
    public void Show(bool flag = false)
    {
        if (PanelTran == null)
        {
            Init();
        }
        PanelTran.gameObject.SetActive(true);
        AfterShow();
    }

    public void Hide()
    {
        CanvasHideLogic();
        AfterHide();
    }

    public virtual void CanvasHideLogic()
    {
        PanelTran.gameObject.SetActive(false);
    }

    public virtual void AfterShow()
    {
    }

    public virtual void AfterHide()
    {
    }
}
