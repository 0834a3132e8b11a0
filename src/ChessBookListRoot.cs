/*
 * Unity entry point that creates this screen's context on Awake.
 */
using UnityEngine;
using strange.extensions.context.impl;

public class ChessBookListRoot : ContextView {
    void Awake()
    {
		context = new ChessBookListContext(this);
	}
}
