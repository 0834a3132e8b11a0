using UnityEngine;

/// <summary>
/// The message box that any scene opens with one call: the text is shown with its NGUI colour
/// prefix (e.g. "[3b5851]"). EnumBoxType.Ring shows a short tip that closes by itself; the other
/// types show the MessageBox with their buttons and call boxCallback with the button clicked.
/// </summary>
public class GlobalBox : BaseBox
{
	public GlobalBox()
		: base(null)
	{
	}

	public static void OnShowGameUI(string content, onBoxResultDele boxCallback, EnumBoxType boxType = EnumBoxType.OK, string color = "")
	{
		string text = color + content;
		if (boxType == EnumBoxType.Ring)
		{
			MessageBox.ShowBoxCopy(null, text, EnumBoxType.Tip, 0, false, 1.5f, boxCallback);
			return;
		}
		MessageBox.ShowBox(null, "提示", text, boxCallback, boxType);
	}

	/// <summary>
	/// Closes the open box, if any, without calling its callback.
	/// </summary>
	public static void DestroyLogOut()
	{
		Destroy();
	}
}
