/*
 * Popup notification showing the gold won from a bet, with buttons to close it or to close it and
 * open MyGuessView. Its static Show chooses between this popup and a GuessTip notification by
 * scene, room and win amount.
 */
using System.Collections.Generic;
using UnityEngine;
using proto;

public class BetResultView : NotificationBase
{
	UILabel goldLabel;
	UIButton myGuessButton;
	UIButton confirmButton;
	
	public override string NotificationName
	{
		get { return "BetResult"; }
	}
	
	/// <summary>
	/// Overridden with an empty body, so the back key leaves the popup open and only the two
	/// buttons close it.
	/// </summary>
	public override void OnEscapeKeyBack()
	{
		// Do nothing
	}
	
	public override void OnInit()
	{
		base.OnInit();
		// Child objects named gold, myguess and confirm must exist; Transform.Find returns null
		// otherwise and GetComponent then throws.
		goldLabel = transform.Find("gold").GetComponent<UILabel>();
		
		myGuessButton = transform.Find("myguess").GetComponent<UIButton>();
		confirmButton = transform.Find("confirm").GetComponent<UIButton>();
		
		EventDelegate.Add(myGuessButton.onClick, OnMyGuessButtonClick);
		EventDelegate.Add(confirmButton.onClick, OnConfirmButtonClick);
	}
	
	void OnMyGuessButtonClick()
	{
		closeView();
		SingletonBase<UIManager>.instance.Open("MyGuessView");
	}
	
	void OnConfirmButtonClick()
	{
		closeView();
	}
	
	private void closeView()
	{
        NotificationManager.Instance.Remove(NotificationName, false);
	}
	
	public static void Show(proto.MyBetResultResponse betResult)
	{
        // Example: in LiveScene for a different room with a win of 500, this test fails and the
        // code falls through to GuessTip, because LiveScene is not RoomScene. In RoomScene, or
        // with a win of 0, nothing is shown.
        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene" && LiveView.Instance != null && betResult.room_no.Value == LiveInfo.PCRoomID && betResult.my_win_amount.Value > 0)
        {
            // 只在观战界面提示
            BetResultView view = NotificationManager.Instance.Add("BetResult") as BetResultView;
            view.SetData(betResult.my_win_amount.Value);
            view.playWinSound();
            return;
        }
		//推送提示
		if(SceneManager.Instance.CurrentSceneName!="ScenePrefab/RoomScene")
		{
			if(betResult.my_win_amount.Value>0)
			{
			var view=NotificationManager.Instance.Add("GuessTip") as GuessTip;
			view.TipShow(betResult);
			}
		}
	}
	public void playWinSound()
    {
        if (XmlSetting.GetInstance().m_bSoundWatch)
        {
            ShareSounds.Instance.PlaySound(GameResPath.CoinSound);
        }
    }

	public void SetData(long amount)
	{
		goldLabel.text = StringHelper.FormatMoneyWithComma(amount, true);
	}
}
