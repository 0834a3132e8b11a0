/*
 * Shows modal dialogs built from prefabs through the inherited onCreate, storing the result in the
 * shared instance and wiring the positive and negative buttons to it. Tip and Ring also start a
 * countdown kept in static fields. Update advances that countdown each frame and, once it expires,
 * calls timeOut on instance. Every factory clears the timer first, so a new dialog cancels any
 * countdown left by an earlier one.
 */
using UnityEngine;


public class UIDialog : Dialog
{

    /// <summary>
    /// Static timer state is shared by all dialogs; startTime holds the seconds elapsed so far, not
    /// a clock time.
    /// </summary>
    static bool IsTimer;
	static float dueTime;
	static float startTime;

	/// <summary>
	/// A time of zero or less leaves the timer off, so Tip(message, 0) never times out.
	/// </summary>
	private static void SetTimer(float time){
		if (time > 0) {
			IsTimer = true;
			dueTime = time;
		}
	}
	private static void ClearTimer(){
		IsTimer = false;
		dueTime = 0;
		startTime = 0;
	}

	/**
     * 确认对话框
     */
    public static void Ok(string message, onEventDele eventDel = null, string title = "")
    {
        instance = (UIDialog)onCreate(GameResPath.OKPrefab, eventDel, "UIDialog");
        ClearTimer ();
        UILabel TitleLabel = instance.transform.FindChild("Dialog/title").GetComponent<UILabel>();
        UILabel MessageLabel = instance.transform.FindChild("Dialog/message").GetComponent<UILabel>();
        TitleLabel.text = title;
        MessageLabel.text = message;
        GameObject PositiveButton = instance.transform.FindChild("Dialog/positiveButton").gameObject;
		// Only the click handler is set here; Ok starts no timer, so the dialog stays open until
		// it is clicked.
		UIEventListener.Get(PositiveButton.gameObject).onClick = instance.positive;
    }

    /**
     * 确认、取消对话框
     */
	public static void OkCancel(string message, onEventDele eventDel = null, string title = ""){
		instance = (UIDialog)onCreate(GameResPath.OKCancelDialogPrefab, eventDel, "UIDialog");
		ClearTimer ();
		UILabel TitleLabel = instance.transform.FindChild("Dialog/title").GetComponent<UILabel>();
		UILabel MessageLabel = instance.transform.FindChild("Dialog/message").GetComponent<UILabel>();
		TitleLabel.text = title;
		MessageLabel.text = message;
		GameObject PositiveButton = instance.transform.FindChild("Dialog/positiveButton").gameObject;
		GameObject NegativeButton = instance.transform.FindChild("Dialog/negativeButton").gameObject;
		UIEventListener.Get(PositiveButton.gameObject).onClick = instance.positive;
		UIEventListener.Get(NegativeButton.gameObject).onClick = instance.negative;
	}

    /**
     * Dialog
     */
    public static void Tip(string message, float timer = 4, onEventDele EventDele = null)
    {
				instance = (UIDialog)onCreate(GameResPath.TipPrefab, EventDele, "UIDialog");
				UILabel MessageLabel = instance.transform.FindChild("Dialog/message").GetComponent<UILabel>();
				MessageLabel.text = message;
		ClearTimer ();
		// With the default of 4, timeOut runs on the first frame after about 4 seconds have
		// accumulated.
		SetTimer (timer);
    }
    /**
     * Ring
     */
    public static void Ring(float timer = 5, onEventDele eventDel = null)
    {
		instance = (UIDialog)onCreate(GameResPath.RingPrefab, eventDel, "UIDialog");
		ClearTimer ();
		SetTimer (timer);
    }

    public void BoxRing(string message, string title, onEventDele eventDel)
    {
    }

	void Update(){
		if (IsTimer) {
			// The check comes before the add, so expiry is seen one frame after startTime reaches
			// dueTime.
			if(startTime >= dueTime)
			{ 
				// Clearing before OnTimerEnd means a timer set during timeOut is not wiped
				// afterwards.
				ClearTimer();
				OnTimerEnd();
			}else
			{
				startTime += Time.deltaTime;
			}
		}
	}

	static void OnTimerEnd(){
		// Acts on the most recently created dialog, whichever UIDialog is running Update.
		instance.timeOut ();
	}
}
