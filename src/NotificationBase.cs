/*
 * Gives a plain MonoBehaviour the same show, hide and delete behavior as the EventView-based
 * notification base, with each subclass supplying a name and an escape-key handler.
 */
using UnityEngine;

public abstract class NotificationBase : MonoBehaviour, INotificationBase
{
    protected NotificationBase()
    {
    }

    public abstract string NotificationName { get; }

    public virtual void OnDelete()
    {
        if (this.IsShow)
        {
            this.OnHide();
        }
    }

    public virtual void OnHide()
    {
        base.gameObject.SetActive(false);
    }

    public abstract void OnEscapeKeyBack();
    public virtual void OnInit()
    {
    }

    public virtual void OnNetMessage()
    {
    }

    public virtual void OnReset()
    {
    }

    public virtual void OnShow()
    {
        base.gameObject.SetActive(true);
    }

    /// <summary>
    /// Reads activeSelf, so this stays true even while a parent object is inactive.
    /// </summary>
    public virtual bool IsShow
    {
        get
        {
            return base.gameObject.activeSelf;
        }
    }
}
