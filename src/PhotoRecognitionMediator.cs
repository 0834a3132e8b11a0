/*
 * Strange mediator that receives the view by injection and calls UpdateListeners with true on
 * register and false on removal.
 */
using strange.extensions.context.impl;
using UnityEngine;
using strange.extensions.mediation.impl;

public class PhotoRecognitionMediator : EventMediator {
	[Inject]
	public PhotoRecognitionView view { get; set; }
	
	public PhotoRecognitionMediator() {
	}
	
	public override void OnRegister() {
		UpdateListeners(true);
	}
	
	public override void OnRemove() {
		UpdateListeners(false);
	}
	
	void UpdateListeners(bool value) {
	}
}
