/*
 * Context root view whose Awake creates the photo recognition context around this component.
 */
using strange.extensions.context.impl;
using UnityEngine;

public class PhotoRecognitionRoot : ContextView {
	private void Awake() {
		context = new PhotoRecognitionContext(this);
	}
}
