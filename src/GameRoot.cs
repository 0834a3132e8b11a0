using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.context.api;

public class GameRoot : ContextView {

    //When Awake is called we set up the context.
    void Awake() {
        // Awake runs before any Start call, so the context is bound before scripts that use it
        // start.
        context = new GameContext(this);
    }
}
