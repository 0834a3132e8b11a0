/*
 * Handles a click on this chat item: after the base handling, a guide-reference-branch item opens
 * the chessbook room's recorded game one round past its branch.
 */
using System;
using UnityEngine;
using sellalia;
using proto;

public class RecordChatItem : ChatItem {
	public RecordChatItem() : base() {
	}
    protected override  void  BianClick(GameObject go=null) {
        base.BianClick(go);
        if (this.info.iType==sellalia.ChatInfo.Type.GuideRefBranch) {
            Record_GameView.Instance.InitRecordGameRef(sellalia.RoomManage.getChessbookRoom(),this.BranchRound+1,this.BranchNum,1,true);
            return;
        }

    }
}
