/*
 * Command that ShopContext runs once at context start; its Execute does nothing.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.api;
using UnityEngine;
public class InitShopCommand : EventCommand { 
	public override void Execute()
	{
		
	}
}
