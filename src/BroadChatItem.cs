/*
 * Handles a click on a broadcast chat entry. A reference-branch entry opens its branch on the
 * ref-book board. A guide entry reopens the live room one round after the stored BranchRound.
 */
using UnityEngine;
using System;

public class BroadChatItem : ChatItem
{
    public BroadChatItem()
    {
    }
    protected override void BianClick(GameObject go = null)
    {
        base.BianClick(go);

        if (info.iType == ChatInfo.Type.RefBranch)
        {
            // When GuessData's isMingju flag is set, a RefBranch click does nothing beyond the
            // base handling.
            if (SingletonBase<GuessData>.instance.isMingju) return;

            // The ref-book room is set from the live room before OpenRefBook adds the branch to
            // the ref-book room's main chess data.
            sellalia.RoomManage.getRefBookRoom().SetRoom(sellalia.RoomManage.getLiveRoom());

            // The returned start round is kept in BranchRound, which a later GuideRefBranch click
            // reads to open the live room at BranchRound + 1.
            BranchRound = SingletonBase<BroadChatManager>.instance.OpenRefBook(info.set_piece_branch);
            LiveView.Instance.GameInit(sellalia.RoomManage.getRefBookRoom(), BranchRound, 0, 2, false);
        }
        else if (info.iType == ChatInfo.Type.GuideRefBranch)
        {
            LiveView.Instance.GameInit(sellalia.RoomManage.getLiveRoom(), BranchRound + 1, BranchNum, 1, true);
        }
    }
}
