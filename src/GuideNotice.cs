/*
 * A two-button guide prompt: cancel reports the guide as learned to the SDK and destroys the
 * prompt, while confirm opens the guide scene. Start looks up both buttons by child path,
 * replacing any inspector assignment.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
public class GuideNotice : MonoBehaviour {

	public GameObject Cancel_Btn;
	public GameObject Confirm_Btn;

	// Use this for initialization
	void Start () 
	{
		Cancel_Btn = transform.Find ("Bg/Double_Btn/Cancel_Btn").gameObject;
		Confirm_Btn = transform.Find ("Bg/Double_Btn/Confirm_Btn").gameObject;

		EventDelegate.Add (Cancel_Btn.GetComponent<UIButton> ().onClick, CancelButtonClick);
		EventDelegate.Add (Confirm_Btn.GetComponent<UIButton> ().onClick, ConfirmButtonClick);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void CancelButtonClick()
	{ 
		finishGuide ();
		// Removes the prompt in the same frame rather than at the end of it.
		DestroyImmediate (this.gameObject);
	}
	
	void ConfirmButtonClick()
	{
		SceneManager.Instance.CreatScene ("ScenePrefab/GuideScene");
	}

	public void finishGuide()
	{
		RenviNor.U2TMsgCGIReq msg = CGIMaker.GuideLearnMake();
		
		int cgiMsgLen = Marshal.SizeOf(msg);
		IntPtr ptr = Marshal.AllocHGlobal(cgiMsgLen);
		// Copies the struct into unmanaged memory so the SDK receives a raw pointer and its byte
		// length.
		Marshal.StructureToPtr(msg, ptr, false);
		
		int ret = TSDKService.OnTSDKMessage(cgiMsgLen, ptr);
		
		// Frees the buffer after the SDK call returns.
		Marshal.FreeHGlobal(ptr);
	}
}
