/*
 * A Unity entry object whose Awake builds the global StrangeIoC context.
 */
using UnityEngine;
using strange.extensions.context.impl;

public class GlobalRoot : ContextView
{
    void Awake()
    {
        context = new GlobalContext (this);
    }
}
