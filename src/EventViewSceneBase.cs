/*
 * Abstract scene view that pairs EventView with ISceneBase, leaving the scene name and back-key
 * handling to subclasses.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public abstract class EventViewSceneBase : EventView,ISceneBase
{
	public abstract string SceneName
	{
		get;
	}

	public abstract void OnEscapeKeyBack();
}
