/*
 * Root view that creates ShopContext with itself in Awake, starting the shop bindings.
 */
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;

public class ShopRoot : ContextView
{



    void Awake()
    {
        context = new ShopContext(this);
    }

	

}
