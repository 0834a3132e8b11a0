/*
 * Gives windows built on strange's EventView the IUIBase lifecycle that UIManager drives, with
 * visibility tied to the GameObject's own active flag. OnShow and OnHide toggle that flag, IsShow
 * reads it, and OnDelete hides a visible view.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public abstract class EventViewUIBase : EventView, IUIBase
{
    public abstract string UIName { get; }

    public abstract void OnEscapeKeyBack();

    public virtual void OnInit()
    {


    }
    
    public virtual void OnReset()
    {


    }

    public virtual bool IsShow
    {
        get
        {
            return gameObject.activeSelf;
        }
    }

 
    public virtual void OnShow()
    {
        gameObject.SetActive(true);
    }

    public virtual void OnHide()
    {


        gameObject.SetActive(false);
    }

    public virtual void OnDelete()
    {
        if (IsShow)
            OnHide();



    }

    public virtual void OnNetMessage()
    {

    }
}
