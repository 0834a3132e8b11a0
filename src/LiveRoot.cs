/*
 * Starts this scene's strange dependency context by creating a LiveContext on Awake.
 */
using UnityEngine;
using strange.extensions.context.impl;

public class LiveRoot : ContextView {
      void Awake()
	{
		context = new LiveContext(this);
	}
}
