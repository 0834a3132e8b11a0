using UnityEngine;
using strange.extensions.context.impl;

/// <summary>
/// Makes the online friends box's context; it sits on the box's prefab before OnlineFriendsView.
/// </summary>
public class OnlineFriendsRoot : ContextView
{
    void Awake()
    {
        context = new OnlineFriendsContext(this);
    }
}
