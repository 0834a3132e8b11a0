/*
 * Creates Record_context on Awake, which sets up this scene's bindings.
 */
using UnityEngine;
using strange.extensions.context.impl;
public class Record_Root : ContextView
{
    void Awake()
    {
        context = new Record_context(this);
    }
}
