using UnityEngine;
using strange.extensions.context.impl;
//2.0:启动Context
public class FriendRoomListRoot :ContextView
{
	// Use this for initialization
	void Awake () 
	{
        // Creating the context maps its bindings, and views under this object register with it.
        context = new FriendRoomListContext(this);
	}
}
