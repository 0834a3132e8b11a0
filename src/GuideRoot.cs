/*
 * Starts the guide module by creating its GuideContext in Awake.
 */
using UnityEngine;

public class GuideRoot : strange.extensions.context.impl.ContextView
{
	
	public GuideRoot()
	{
	}

	    void Awake()
	    {
	        context = new GuideContext(this);
	    }
}
