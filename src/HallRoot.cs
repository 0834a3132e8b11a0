/*
 * Unity component that creates the HallContext in Awake, starting the hall bindings.
 */
using UnityEngine;
using strange.extensions.context.impl;

public class HallRoot : ContextView
{
    void Awake()
    {
        context = new HallContext(this);
    }
}
