/*
 * Notification view built on EventView whose visibility is simply the game object's active state:
 * OnShow activates it, OnHide deactivates it, and IsShow reads activeSelf.
 */
using strange.extensions.mediation.impl;

public abstract class EventViewNotificationBase : EventView, INotificationBase
{
    protected EventViewNotificationBase()
    {
    }

    public abstract string NotificationName { get; }

    /// <summary>
    /// Hides only when currently shown, so deleting an already hidden notification makes no further
    /// call.
    /// </summary>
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

    public virtual bool IsShow
    {
        get
        {
            return base.gameObject.activeSelf;
        }
    }
}
