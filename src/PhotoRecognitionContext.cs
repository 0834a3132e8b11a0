/*
 * Sets up the StrangeIoC context for photo recognition; its single binding pairs
 * PhotoRecognitionView with PhotoRecognitionMediator so the mediator is created for that view.
 */
using strange.extensions.context.impl;
using UnityEngine;
using strange.extensions.context.api;

public class PhotoRecognitionContext : MVCSContext {
	public PhotoRecognitionContext(MonoBehaviour view)
		: base(view) {
	}

	public PhotoRecognitionContext(MonoBehaviour view, ContextStartupFlags flags)
		: base(view, flags) {
	}

	protected override void mapBindings() {
		this.mediationBinder.Bind<PhotoRecognitionView>().To<PhotoRecognitionMediator>();
	}
}
