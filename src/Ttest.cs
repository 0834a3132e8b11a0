/*
 * Pressing U activates GameView's plBg/ParentRoot child. A click switches the room type to Friend,
 * copies a fixed date record into FriendRoomListView.curDateInfo, and sends a query for that date
 * through the TSDK service as a marshalled struct.
 */
using System;
using UnityEngine;

public class Ttest : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.U))
        {
            GameView.Instance.transform.FindChild("plBg/ParentRoot").gameObject.SetActive(true);
        }
    }

    void OnClick()
    {
        GameView.CurrentGameType = GameView.GameRoomType.Friend;

        DateInfo dd = new DateInfo();
        dd.nDateIDLen = 16;
        dd.szDateStr = "H5169";
        dd.szDateID = new byte[30];
        dd.szDateID[0] = 217;
        dd.szDateID[1] = 229;
        dd.szDateID[2] = 173;
        dd.szDateID[3] = 200;
        dd.szDateID[4] = 76;
        dd.szDateID[5] = 107;
        dd.szDateID[6] = 143;
        dd.szDateID[7] = 87;
        dd.szDateID[8] = 204;
        dd.szDateID[9] = 188;
        dd.szDateID[10] = 144;
        dd.szDateID[11] = 87;
        dd.szDateID[12] = 1;
        dd.szDateID[13] = 0;
        dd.szDateID[14] = 0;
        dd.szDateID[15] = 0;
        FriendRoomListView.curDateInfo.nDateIDLen = dd.nDateIDLen;
        FriendRoomListView.curDateInfo.szDateID = new byte[30];
        // This replaces the array allocated on the line above, so curDateInfo shares dd's array.
        FriendRoomListView.curDateInfo.szDateID = dd.szDateID;
        FriendRoomListView.curDateInfo.szDateStr = dd.szDateStr;
        RenviNor.U2TMsgQueryDateInfo req;
        req = new RenviNor.U2TMsgQueryDateInfo();
        req.cmdId = 81;
        req.nDateIDLen = dd.nDateIDLen;
        // The array is sized to nDateIDLen, which is 16, so BlockCopy takes only bytes 0 to 15 of
        // the 30-byte source.
        req.szDateID = new byte[(int)req.nDateIDLen];
        System.Buffer.BlockCopy(dd.szDateID, 0, req.szDateID, 0, (int)req.nDateIDLen);

        // The struct is copied into unmanaged memory of its marshalled size. That pointer and size
        // go to OnTSDKMessage, and the buffer is freed after the call returns.
        int size = System.Runtime.InteropServices.Marshal.SizeOf(req);

        IntPtr pReq = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
        System.Runtime.InteropServices.Marshal.StructureToPtr(req, pReq, false);
        int nRet = TSDKService.OnTSDKMessage(size, pReq);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(pReq);
    }
}
