/*
 * Root view; Awake builds a MailContext around this object.
 */
using UnityEngine;
using strange.extensions.context.impl;

public class MailRoot : ContextView
{
    public MailRoot() :base()
    {
    }

    void Awake()
    {
        this.context = new MailContext(this);
    }
}
