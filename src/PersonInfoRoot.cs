/*
 * Creates the person-info context in Awake, so its bindings exist before any Start runs.
 */
using UnityEngine;
using strange.extensions.context.impl;

public class PersonInfoRoot : ContextView //ContextView == MonoBehaviour 
{
    void Awake()
    {
        context = new PersonInfoContext(this);
    }
}
