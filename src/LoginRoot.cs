using UnityEngine;
using strange.extensions.context.impl;

public class LoginRoot : ContextView
{
    void Awake()
    {
        // Building the context in Awake maps the login bindings before LoginView.Start dispatches
        // its first event.
        context = new LoginContext(this);
    }
}
