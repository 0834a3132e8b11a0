/*
 * Sets a background texture's UIStretch to stretch both axes once at start, then, when exactly one
 * side differs from its fixed reference size, scales the relative size on one axis.
 */
using UnityEngine;

[RequireComponent(typeof(UIStretch))]
public class BGSetManager : MonoBehaviour {
	
	private UITexture BgTexture;
	private UIStretch BgStrentch;
	private float widthratio;
	private float heightratio;
	
	// Use this for initialization
	void Start () {
		BgTexture = transform.GetComponent<UITexture>();
		BgStrentch = transform.GetComponent<UIStretch>();
		BgStrentch.style = UIStretch.Style.Both;
		widthratio = BgTexture.width / 769f;
		heightratio = BgTexture.height / 1136f;
		// Each branch sets one axis and returns, so at most one applies; if both sides differ from
		// their references, or both match, relativeSize is left as it is.
		if(widthratio > 1f && heightratio == 1f)
		{	
			// tmp / height reduces to widthratio, so a texture twice the reference width gets
			// relativeSize.y = 2.
			float tmp = BgTexture.height * widthratio;
			BgStrentch.relativeSize.y = tmp / BgTexture.height;
			return;
		}
		if(widthratio < 1f && heightratio == 1f)
		{
			float tmp = 768f / BgTexture.width;
			BgStrentch.relativeSize.x = tmp;
			return;
		}
		if(widthratio == 1f && heightratio < 1f)
		{
			float tmp = 1136f / BgTexture.height;
			BgStrentch.relativeSize.y = tmp;
			return;
		}
		if(widthratio == 1f && heightratio > 1f)
		{
			BgStrentch.relativeSize.x = heightratio;
			return;
		}	
	}
}
