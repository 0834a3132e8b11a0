using UnityEngine;

/// <summary>
/// The message box that any scene opens with one call: the text is shown with its NGUI colour
/// prefix (e.g. "[3b5851]"). EnumBoxType.Ring shows a short tip that closes by itself; the other
/// types show the MessageBox with their buttons and call boxCallback with the button clicked.
/// </summary>
public class GlobalBox : BaseBox
{
	/// <summary>
	/// The button clicked, numbered as BaseBox's; Ok and BC_OK are OK as some callers name it.
	/// </summary>
	public new enum EnumButtonClick : int
	{
		OK = 0,
		Cancel = 1,
		Ok = OK,
		BC_OK = OK
	}

	public new delegate bool onBoxResultDele(EnumButtonClick result);

	public GlobalBox()
		: base(null)
	{
	}

	public static void OnShowGameUI(string content, onBoxResultDele boxCallback, EnumBoxType boxType = EnumBoxType.OK, string color = "")
	{
		string text = color + content;
		BaseBox.onBoxResultDele callback = null;
		if (boxCallback != null)
		{
			callback = result => boxCallback((EnumButtonClick)result);
		}
		if (boxType == EnumBoxType.Ring)
		{
			MessageBox.ShowBoxCopy(null, text, EnumBoxType.Tip, 0, false, 1.5f, callback);
			return;
		}
		MessageBox.ShowBox(null, "提示", text, callback, boxType);
	}

	/// <summary>
	/// Closes the open box, if any, without calling its callback.
	/// </summary>
	public static void DestroyLogOut()
	{
		Destroy();
	}
}
