/*
 * Sets a shared static flag once any drag with non-zero movement occurs.
 */
using UnityEngine;

public class IsMove : MonoBehaviour {
	public static bool isMove=false;

    void OnDrag(Vector2 delta){
		if (delta.x != 0||delta.y!=0) {
						isMove = true;		
		}
	}
}
