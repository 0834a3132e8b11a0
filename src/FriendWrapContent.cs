using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The wrap content of the friend, rank, live and record lists. Rows are filled the way
/// FriendRoomListWrapContent fills them: rank rows load their avatar from the RankInfo, other
/// rows are only created and handed to onInitializeItem.
/// </summary>
public class FriendWrapContent : FriendRoomListWrapContent
{
	/// <summary>
	/// Called again by the views after they refill a list. The starting scroll state is kept only
	/// when a panel was found above the list.
	/// </summary>
	public override void Start()
	{
		SortBasedOnScrollMovement();
		if (mScroll != null) mScroll.GetComponent<UIPanel>().onClipMove = OnMove;
		mFirstTime = false;
		if (mPanel != null)
		{
			mPanelFirstPos = mPanel.transform.localPosition;
			mPanelFirstClip = mPanel.clipOffset;
		}
	}

	public void RankCustommChildren(List<RankInfo> rankInfo, int itemCount, GameObject Item, int minIndex = 0, int maxIndex = 0, string path = "pic_mask/pic")
	{
		CombatGainsCustommChildren(rankInfo, itemCount, Item, minIndex, maxIndex, path);
	}

	public void FriendCustommChildren(int mListCount, int itemCount, GameObject Item, int minIndex = 0, int maxIndex = 0)
	{
		PrivateRoomCustommChildren(mListCount, itemCount, Item, minIndex, maxIndex);
	}

	/// <summary>
	/// Removes every row and puts the list back at its start.
	/// </summary>
	public void DestroyChild()
	{
		NGUITools.DestroyChildren(transform);
		mChildren.Clear();
		RestScrollPos();
	}
}
