/*
 * Unity entry component for the member privilege screen; Awake creates a MemberPrivilegeContext
 * bound to this object.
 */
using UnityEngine;
using strange.extensions.mediation.api;
using strange.extensions.context.api;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.impl;


public class MemberPrivilegeRoot : ContextView
{
    void Awake()
    {
        context = new MemberPrivilegeContext(this);
    }
}
