/*
 * Event command whose Execute is empty, so dispatching to it has no effect.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.api;
using UnityEngine;

public class DiamondViewCommand : EventCommand { 
	public override void Execute()
	{
	}
}
