/*
 * Unity root view whose Awake builds a BroadcastContext around this MonoBehaviour.
 */
using strange.extensions.context.api;
using strange.extensions.context.impl;

public class BoradcastRoot : ContextView
{
    public BoradcastRoot()
    {
        
    }

    void Awake()
    {
        context = new BroadcastContext(this);
    }
}
