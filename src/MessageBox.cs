/*
 * Builds and configures one reusable modal message box on top of BaseBox: confirm dialogs, timed
 * notices, short tips that close themselves, and a spinning wait ring. Each static Show method
 * asks BaseBox.CreateBox for an instance and returns silently if none comes back. Otherwise it
 * calls SetMessageBoxStyle, which records the box type, text mode and countdown and switches the
 * matching buttons, shadow and timer on. The method then fills in text or sprites, binds confirm
 * and cancel to the buttons, and adjusts layout and colours. OnInit caches the child objects once,
 * OnReset puts them back to defaults for the next use, and Update runs the per-second countdown
 * that closes timed boxes.
 */
using System;
using UnityEngine;

public class MessageBox : BaseBox
{
	/// <summary>
	/// Delay in seconds before a Tip box with no countdown is passed to Invoke("DestroyInstance").
	/// OnReset restores it to 1.5. ShowBoxCopy overrides it, and must do so before calling
	/// SetMessageBoxStyle.
	/// </summary>
	private float WaitTime = 1.5f;

	/// <summary>
	/// Time.time at which the countdown started. SetMessageBoxStyle sets it only when isTimer is
	/// positive.
	/// </summary>
	private float TotalTime;

	/// <summary>
	/// Seconds left, as last computed by Update. Update truncates it to an int for the ring label.
	/// </summary>
	private float D_time;

	/// <summary>
	/// Time.time of the last countdown tick. It keeps the remaining-time calculation to at most one
	/// run per second.
	/// </summary>
	private float oldTime;

	private GameObject single_Btn;

	private GameObject Double_Btn;

	private GameObject LabelText;

	private GameObject SpriteText;

	/// <summary>
	/// Chooses whether content is shown as label text (TextLabel) or as a sprite name on
	/// TextSprite.
	/// </summary>
	private OnLabelChooseState LabelState;

	/// <summary>
	/// Countdown length in seconds; 0 means untimed. When positive, Update writes the remaining
	/// time into the ring label on every even frame.
	/// </summary>
	private int isTimer;

	/// <summary>
	/// Copy of the countdown length. Update uses it, not isTimer, to decide whether the box should
	/// tick down and close.
	/// </summary>
	private int totleTime;

	/// <summary>
	/// Settings instance fetched during ShowBox and ShowBoxCopy. Its m_ChessBoardStyle flag picks
	/// between two colour and ring-sprite schemes.
	/// </summary>
	public XmlSetting setXml;

	/// <summary>
	/// Default background texture. OnReset puts it back at 588x368 after ShowBoxCopy has swapped in
	/// another texture.
	/// </summary>
	public Texture2D BgTexture2D;

	/// <summary>
	/// Alternative background used by ShowBoxCopy when the chess-board style is off.
	/// </summary>
	public Texture2D mzTipBG;

	/// <summary>
	/// Background that ShowBoxCopy uses for a handful of specific content strings, at height 164 or
	/// 140.
	/// </summary>
	public Texture2D jcTip;

	/// <summary>
	/// Number label inside the timer ring, cached by OnInit. Update and OnReset both write to it.
	/// </summary>
	private UILabel timerChildLabel;

	private GameObject Bg;

	private GameObject platObj;

	private UITexture BgTexture;

	private GameObject TimerRing;

	private GameObject Shadow;

	private GameObject TimerObj;

	private GameObject closeObj;

	private GameObject countPointObj;

	private GameObject Info_SpriteObj;

	private GameObject wxtqziObj;

	/// <summary>
	/// Passes null to the BaseBox constructor. The Show methods below get their instances through
	/// CreateBox.
	/// </summary>
	public MessageBox()
		: base(null)
	{
	}

	public static void ShowBox(string content)
	{
		// Shortcut for a plain OK box with a fixed title, no callback, no timer and text content.
		ShowBox(null, "提示", content, null);
	}

	/// <summary>
	/// General-purpose dialog. ButtonSprte picks preset button sprites and layouts for the chosen
	/// BoxType. Values that no branch matches keep the prefab's own sprites. isTrue is passed
	/// straight on to CreateBox.
	/// </summary>
	public static void ShowBox(GameObject gameObj, string title, string content, onBoxResultDele boxCallback = null, EnumBoxType BoxType = EnumBoxType.OK, int isTime = 0, OnLabelChooseState labelState = OnLabelChooseState.TextLabel, int ButtonSprte = 0, bool isTrue = false)
	{
		MessageBox messageBox = BaseBox.CreateBox(boxCallback, isTrue) as MessageBox;
		// CreateBox can return null, or an object that is not a MessageBox, so the method stops
		// with no box shown.
		if (messageBox == null)
		{
			return;
		}
		// Must run first: it activates either the single or the double buttons and stores
		// LabelState, which the branch just below reads.
		messageBox.SetMessageBoxStyle(BoxType, labelState, isTime);
		if (messageBox.LabelState == OnLabelChooseState.TextLabel)
		{
			UILabel component = messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>();
			component.gameObject.SetActive(true);
			component.text = content;
		}
		else if (messageBox.LabelState == OnLabelChooseState.TextSprite)
		{
			UISprite component2 = messageBox.m_prefab.transform.Find("Bg/TextSprite").GetComponent<UISprite>();
			component2.gameObject.SetActive(true);
			component2.spriteName = content;
		}
		// The close button always cancels. The branches below hide it for Tip and
		// OKCancelAndNoneClose, so those boxes can only be dismissed by their buttons or by the
		// timer.
		GameObject gameObject = messageBox.transform.Find("Bg/closeBtn").gameObject;
		UIEventListener.Get(gameObject).onClick = messageBox.cancel;
		if (messageBox.BoxType == EnumBoxType.OK)
		{
			UIButton component3 = messageBox.m_prefab.transform.Find("Bg/Confirm_Btn").GetComponent<UIButton>();
			UILabel component4 = messageBox.m_prefab.transform.Find("Bg/Timer/ring/Label").GetComponent<UILabel>();
			// Here ButtonSprte only changes the sprite on the single confirm button.
			// MakePixelPerfect resizes the widget to the new sprite's native size.
			if (ButtonSprte == 1)
			{
				component3.transform.FindChild("Confirm_Btn").GetComponent<UISprite>().spriteName = "iknown";
				component3.transform.FindChild("Confirm_Btn").GetComponent<UISprite>().MakePixelPerfect();
			}
			else if (ButtonSprte == 2)
			{
				// Preset 2 also moves the text left and repositions the timer ring (the label's
				// parent), so the ring sits beside the text.
				messageBox.m_prefab.transform.Find("Bg/Info_Text").transform.localPosition = new Vector3(-30f, 33f, 0f);
				component4.transform.parent.localPosition = new Vector3(140f, 40f, 0f);
				component3.transform.FindChild("Confirm_Btn").GetComponent<UISprite>().spriteName = "quxiao";
			}
			else if (ButtonSprte == 3)
			{
				component4.transform.localPosition = new Vector3(0f, 37f, 0f);
				component3.transform.FindChild("Confirm_Btn").GetComponent<UISprite>().spriteName = "againcon";
				component3.transform.FindChild("Confirm_Btn").GetComponent<UISprite>().MakePixelPerfect();
			}
			else if (ButtonSprte == 4)
			{
				component3.transform.FindChild("Confirm_Btn").GetComponent<UISprite>().spriteName = "know";
				component3.transform.FindChild("Confirm_Btn").GetComponent<UISprite>().MakePixelPerfect();
			}
			else if (ButtonSprte == 5)
			{
				component3.transform.FindChild("Confirm_Btn").GetComponent<UISprite>().spriteName = "fanhuilogin";
				component3.transform.FindChild("Confirm_Btn").GetComponent<UISprite>().MakePixelPerfect();
			}
			// Confirm is bound after any sprite swap. The swaps touch only the child sprite, not
			// the button object that receives clicks.
			UIEventListener.Get(component3.gameObject).onClick = messageBox.confirm;
		}
		else if (messageBox.BoxType == EnumBoxType.OKCancel || messageBox.BoxType == EnumBoxType.OKCancelAndNoneClose)
		{
			// Both double-button types share this wiring. The sprite presets 7–12 below only
			// change how the two buttons look.
			UIButton component5 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Confirm_Btn").GetComponent<UIButton>();
			UIEventListener.Get(component5.gameObject).onClick = messageBox.confirm;
			UIButton component6 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Cancel_Btn").GetComponent<UIButton>();
			UIEventListener.Get(component6.gameObject).onClick = messageBox.cancel;
			UISprite component7 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Confirm_Btn/Confirm_Btn").GetComponent<UISprite>();
			UISprite component8 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Cancel_Btn/Cancel_Btn").GetComponent<UISprite>();
			// Presets 7–12 are separate ifs, but each tests a different value, so at most one of
			// them applies.
			if (ButtonSprte == 7)
			{
				component7.width = 166;
				component7.height = 44;
				component8.width = 166;
				component8.height = 43;
				component7.spriteName = "againcon";
				component8.spriteName = "fangqiduijv";
				component7.MakePixelPerfect();
				component8.MakePixelPerfect();
			}
			// Atlas from the prefab's root "Sprite" widget. Presets 8–11 switch buttons to it so
			// they can use sprite names from that atlas.
			UIAtlas atlas = messageBox.m_prefab.transform.Find("Sprite").GetComponent<UISprite>().atlas;
			if (ButtonSprte == 8)
			{
				component7.width = 166;
				component7.height = 44;
				component8.width = 166;
				component8.height = 43;
				component7.atlas = atlas;
				component7.spriteName = "againupdate";
				component8.spriteName = "fanhuilogin";
				component7.MakePixelPerfect();
				component8.MakePixelPerfect();
			}
			if (ButtonSprte == 9)
			{
				component7.width = 117;
				component7.height = 35;
				component8.width = 120;
				component8.height = 36;
				component7.atlas = atlas;
				component7.spriteName = "qw";
				component8.atlas = atlas;
				component8.spriteName = "zkk";
				component7.MakePixelPerfect();
				component8.MakePixelPerfect();
			}
			if (ButtonSprte == 10)
			{
				component7.width = 140;
				component7.height = 44;
				component8.width = 120;
				component8.height = 44;
				component7.atlas = atlas;
				component7.spriteName = "again";
				component7.MakePixelPerfect();
				component8.atlas = atlas;
				component8.spriteName = "refuse";
				component8.MakePixelPerfect();
			}
			if (ButtonSprte == 11)
			{
				component7.atlas = atlas;
				component7.spriteName = "sure";
				component7.MakePixelPerfect();
				component8.atlas = atlas;
				component8.spriteName = "quxiao";
				component8.MakePixelPerfect();
			}
			if (ButtonSprte == 12)
			{
				component7.spriteName = "jxpp";
				component8.spriteName = "quxiao";
				component7.MakePixelPerfect();
				component8.MakePixelPerfect();
			}
			// No close button for this type, so the user has to pick confirm or cancel.
			if (messageBox.BoxType == EnumBoxType.OKCancelAndNoneClose)
			{
				gameObject.active = false;
			}
		}
		else if (messageBox.BoxType == EnumBoxType.OKCancelTwo || messageBox.BoxType == EnumBoxType.OKCancelAndNoneClose)
		{
			UISprite component9 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Confirm_Btn/Confirm_Btn").GetComponent<UISprite>();
			UISprite component10 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Cancel_Btn/Cancel_Btn").GetComponent<UISprite>();
			if (ButtonSprte == 3)
			{
				component9.width = 166;
				component9.height = 44;
				component10.width = 166;
				component10.height = 43;
				component9.spriteName = "againcon";
				component10.spriteName = "fanhuilogin";
				component9.MakePixelPerfect();
				component10.MakePixelPerfect();
			}
			else if (ButtonSprte == 4)
			{
				component9.width = 124;
				component9.height = 42;
				component10.width = 124;
				component10.height = 42;
				component9.spriteName = "gobuy";
				component10.spriteName = "buyongle";
				component9.MakePixelPerfect();
				component10.MakePixelPerfect();
			}
			else
			{
				component9.spriteName = "again";
				component10.spriteName = "refuse";
				component9.MakePixelPerfect();
				component10.MakePixelPerfect();
			}
			UIButton component11 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Confirm_Btn").GetComponent<UIButton>();
			UIEventListener.Get(component11.gameObject).onClick = messageBox.confirm;
			UIButton component12 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Cancel_Btn").GetComponent<UIButton>();
			UIEventListener.Get(component12.gameObject).onClick = messageBox.cancel;
			if (messageBox.BoxType == EnumBoxType.OKCancelAndNoneClose)
			{
				gameObject.active = false;
			}
		}
		else if (messageBox.BoxType == EnumBoxType.Tip)
		{
			// A Tip has no buttons at all (SetMessageBoxStyle hides both sets), so the close
			// button is hidden too.
			gameObject.active = false;
		}
		// Centres the box on its parent.
		messageBox.m_prefab.transform.localPosition = new Vector3(0f, 0f, 0f);
		messageBox.setXml = XmlSetting.GetInstance();
		// Both schemes use the same text colour. They differ in the timer label outline and the
		// ring sprite.
		if (messageBox.setXml.m_ChessBoardStyle)
		{
			messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
			messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>().color = new Color(13f / 255f, 75f / 255f, 42f / 255f, 1f);
			messageBox.m_prefab.transform.Find("Bg/Timer/ring/Label").GetComponent<UILabel>().effectStyle = UILabel.Effect.Outline8;
			messageBox.m_prefab.transform.Find("Bg/Timer/ring/Label").GetComponent<UILabel>().color = new Color(186f / 255f, 149f / 255f, 115f / 255f, 1f);
			messageBox.m_prefab.transform.Find("Bg/Timer/ring/load").GetComponent<UISprite>().spriteName = "TimerMum";
		}
		else
		{
			messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
			messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>().color = new Color(13f / 255f, 75f / 255f, 42f / 255f, 1f);
			messageBox.m_prefab.transform.Find("Bg/Timer/ring/Label").GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
			messageBox.m_prefab.transform.Find("Bg/Timer/ring/Label").GetComponent<UILabel>().color = new Color(186f / 255f, 149f / 255f, 115f / 255f, 1f);
			messageBox.m_prefab.transform.Find("Bg/Timer/ring/load").GetComponent<UISprite>().spriteName = "mzquan";
		}
		// Final text colour, applied after the scheme colours above: white for preset 12, dark
		// green otherwise. Whatever the scheme branch set is replaced here.
		if (ButtonSprte == 12)
		{
			messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>().color = new Color(1f, 1f, 1f, 1f);
		}
		else
		{
			messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>().color = new Color(13f / 255f, 75f / 255f, 42f / 255f, 1f);
		}
	}

	/// <summary>
	/// Variant of ShowBox for longer notices. Text is left-aligned in a fixed 540x210 area and the
	/// single confirm button is moved lower. It has its own ButtonSprte presets for the
	/// single-button case (1–3) and ignores isTrue.
	/// </summary>
	public static void ShowNotice(GameObject gameObj, string title, string content, onBoxResultDele boxCallback, EnumBoxType BoxType = EnumBoxType.OK, int isTime = 0, OnLabelChooseState labelState = OnLabelChooseState.TextLabel, int ButtonSprte = 0)
	{
		MessageBox messageBox = CreateBox(boxCallback) as MessageBox;
		if (messageBox == null)
		{
			return;
		}
		messageBox.SetMessageBoxStyle(BoxType, labelState, isTime);
		if (messageBox.LabelState == OnLabelChooseState.TextLabel)
		{
			UILabel component = messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>();
			component.gameObject.SetActive(true);
			component.text = content;
		}
		else if (messageBox.LabelState == OnLabelChooseState.TextSprite)
		{
			UISprite component2 = messageBox.m_prefab.transform.Find("Bg/TextSprite").GetComponent<UISprite>();
			component2.gameObject.SetActive(true);
			component2.spriteName = content;
		}
		// Both branches store isTime, the same value SetMessageBoxStyle already wrote. A nonzero
		// value keeps the countdown label updating.
		if (isTime == 0)
		{
			messageBox.isTimer = 0;
		}
		else
		{
			messageBox.isTimer = isTime;
		}
		// Resets scale to 1 so the box is not shown at a scale left from an earlier use.
		messageBox.m_prefab.transform.localScale = new Vector3(1f, 1f, 1f);
		GameObject gameObject = messageBox.transform.Find("Bg/closeBtn").gameObject;
		UIEventListener.Get(gameObject).onClick = messageBox.cancel;
		if (messageBox.BoxType == EnumBoxType.OK)
		{
			UIButton component3 = messageBox.m_prefab.transform.Find("Bg/Confirm_Btn").GetComponent<UIButton>();
			UILabel component4 = messageBox.m_prefab.transform.Find("Bg/Timer/ring/Label").GetComponent<UILabel>();
			if (ButtonSprte == 1)
			{
				component3.transform.FindChild("Confirm_Btn").GetComponent<UISprite>().spriteName = "iknown";
				component3.transform.FindChild("Confirm_Btn").GetComponent<UISprite>().MakePixelPerfect();
			}
			else if (ButtonSprte == 2)
			{
				component4.transform.parent.localPosition = new Vector3(0f, 37f, 0f);
				component3.transform.FindChild("Confirm_Btn").GetComponent<UISprite>().spriteName = "refuse";
				component3.transform.FindChild("Confirm_Btn").GetComponent<UISprite>().MakePixelPerfect();
			}
			else if (ButtonSprte == 3)
			{
				component4.transform.parent.localPosition = new Vector3(0f, 37f, 0f);
				component3.transform.FindChild("Confirm_Btn").GetComponent<UISprite>().width = 166;
				component3.transform.FindChild("Confirm_Btn").GetComponent<UISprite>().height = 44;
				component3.transform.FindChild("Confirm_Btn").GetComponent<UISprite>().spriteName = "againcon";
				component3.transform.FindChild("Confirm_Btn").GetComponent<UISprite>().MakePixelPerfect();
			}
			UIEventListener.Get(component3.gameObject).onClick = messageBox.confirm;
		}
		else if (messageBox.BoxType == EnumBoxType.OKCancel || messageBox.BoxType == EnumBoxType.OKCancelAndNoneClose)
		{
			UIButton component5 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Confirm_Btn").GetComponent<UIButton>();
			UIEventListener.Get(component5.gameObject).onClick = messageBox.confirm;
			UIButton component6 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Cancel_Btn").GetComponent<UIButton>();
			UIEventListener.Get(component6.gameObject).onClick = messageBox.cancel;
			if (messageBox.BoxType == EnumBoxType.OKCancelAndNoneClose)
			{
				gameObject.active = false;
			}
		}
		else if (messageBox.BoxType == EnumBoxType.OKCancelTwo || messageBox.BoxType == EnumBoxType.OKCancelAndNoneClose)
		{
			UISprite component7 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Confirm_Btn/Confirm_Btn").GetComponent<UISprite>();
			UISprite component8 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Cancel_Btn/Cancel_Btn").GetComponent<UISprite>();
			if (ButtonSprte == 3)
			{
				component7.width = 166;
				component7.height = 44;
				component8.width = 166;
				component8.height = 43;
				component7.spriteName = "againcon";
				component8.spriteName = "fanhuilogin";
				component7.MakePixelPerfect();
				component8.MakePixelPerfect();
			}
			else if (ButtonSprte == 4)
			{
				component7.width = 124;
				component7.height = 42;
				component8.width = 124;
				component8.height = 42;
				component7.spriteName = "gobuy";
				component8.spriteName = "buyongle";
				component7.MakePixelPerfect();
				component8.MakePixelPerfect();
			}
			else
			{
				component7.spriteName = "again";
				component8.spriteName = "refuse";
				component7.MakePixelPerfect();
				component8.MakePixelPerfect();
			}
			UIButton component9 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Confirm_Btn").GetComponent<UIButton>();
			UIEventListener.Get(component9.gameObject).onClick = messageBox.confirm;
			UIButton component10 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Cancel_Btn").GetComponent<UIButton>();
			UIEventListener.Get(component10.gameObject).onClick = messageBox.cancel;
			if (messageBox.BoxType == EnumBoxType.OKCancelAndNoneClose)
			{
				gameObject.active = false;
			}
		}
		else if (messageBox.BoxType == EnumBoxType.Tip)
		{
			gameObject.active = false;
		}
		messageBox.m_prefab.transform.localPosition = new Vector3(0f, 0f, 0f);
		// Layout overrides that apply to every BoxType in this method. They run after the type
		// branches, so they win over any positioning done there or in SetMessageBoxStyle.
		messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
		messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>().color = new Color(49f / 255f, 89f / 255f, 78f / 255f, 1f);
		messageBox.m_prefab.transform.localPosition = Vector3.zero;
		messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>().alignment = NGUIText.Alignment.Left;
		messageBox.m_prefab.transform.Find("Bg/Info_Text").localPosition = new Vector3(4f, 34.3f, 0f);
		messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>().height = 210;
		messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>().width = 540;
		messageBox.m_prefab.transform.Find("Bg/Confirm_Btn").localPosition = new Vector3(0f, -119.96f, 0f);
	}

	/// <summary>
	/// Compact toast-style box with a 478x140 background and a 450x90 text area. Certain content
	/// strings switch it to fixed sprite art instead of text. waitTime sets how long a Tip without
	/// a countdown stays on screen before it is destroyed.
	/// </summary>
	public static void ShowBoxCopy(GameObject gameObj, string content, EnumBoxType BoxType = EnumBoxType.OK, int isTime = 0, bool isTrue = false, float waitTime = 1.5f, onBoxResultDele boxCallback = null)
	{
		MessageBox messageBox = BaseBox.CreateBox(boxCallback, isTrue) as MessageBox;
		if (messageBox == null)
		{
			return;
		}
		// The text area is shrunk first so the later text assignment wraps within the smaller
		// background.
		messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>().width = 450;
		messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>().height = 90;
		messageBox.setXml = XmlSetting.GetInstance();
		if (messageBox.setXml.m_ChessBoardStyle)
		{
			// In chess-board style the background is loaded by resource path rather than from the
			// inspector field mzTipBG.
			Texture2D mainTexture = Resources.Load<Texture2D>("Texture/szTipBG");
			messageBox.m_prefab.transform.Find("Bg").GetComponent<UITexture>().mainTexture = mainTexture;
			messageBox.m_prefab.transform.Find("Bg").GetComponent<UITexture>().width = 478;
			messageBox.m_prefab.transform.Find("Bg").GetComponent<UITexture>().height = 140;
			messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>().effectStyle = UILabel.Effect.Outline;
			messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>().color = new Color(197f / 255f, 239f / 255f, 213f / 255f, 1f);
			messageBox.m_prefab.transform.Find("Bg/Timer/ring/Label").GetComponent<UILabel>().effectStyle = UILabel.Effect.Outline8;
			messageBox.m_prefab.transform.Find("Bg/Timer/ring/Label").GetComponent<UILabel>().color = new Color(240f / 255f, 214f / 255f, 151f / 255f, 1f);
			messageBox.m_prefab.transform.Find("Bg/Timer/ring/load").GetComponent<UISprite>().spriteName = "TimerMum";
		}
		else
		{
			// BgTexture is the UITexture on Bg that OnInit cached. OnReset restores its texture
			// and size afterwards.
			messageBox.BgTexture.mainTexture = messageBox.mzTipBG;
			messageBox.BgTexture.width = 478;
			messageBox.BgTexture.height = 140;
			messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
			messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>().color = new Color(227f / 255f, 1f, 218f / 255f, 1f);
			messageBox.m_prefab.transform.Find("Bg/Timer/ring/Label").GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
			messageBox.m_prefab.transform.Find("Bg/Timer/ring/Label").GetComponent<UILabel>().color = new Color(227f / 255f, 1f, 218f / 255f, 1f);
			messageBox.m_prefab.transform.Find("Bg/Timer/ring/load").GetComponent<UISprite>().spriteName = "mzquan";
		}
		// These two messages use the jcTip background at a taller 164 pixels, so there is room for
		// the timer below the text.
		if (content == "正在进入好友房间..." || content == "呼叫请求已发送")
		{
			messageBox.BgTexture.mainTexture = messageBox.jcTip;
			messageBox.BgTexture.width = 478;
			messageBox.BgTexture.height = 164;
		}
		// For these three messages, LabelState is set to TextSprite before SetMessageBoxStyle is
		// called with it. Label text is hidden and a prebuilt sprite or the wxtqzi object is shown
		// instead.
		if (content == "即将开启，敬请期待" || content == "已经是最后一手了" || content == "好友从微信游戏中心启动尊享特权")
		{
			messageBox.LabelState = OnLabelChooseState.TextSprite;
			messageBox.BgTexture.mainTexture = messageBox.jcTip;
			messageBox.BgTexture.width = 478;
			messageBox.BgTexture.height = 140;
			if (content == "即将开启，敬请期待")
			{
				messageBox.m_prefab.transform.Find("Bg/Info_Sprite").GetComponent<UISprite>().spriteName = "jjkq";
				messageBox.m_prefab.transform.Find("Bg/Info_Sprite").localPosition = new Vector3(0f, 14f, 0f);
				messageBox.m_prefab.transform.Find("Bg/wxtqzi").gameObject.SetActive(false);
			}
			else if (content == "已经是最后一手了")
			{
				messageBox.m_prefab.transform.localPosition = new Vector3(0f, 550f, 0f);
				messageBox.m_prefab.transform.Find("Bg/Info_Sprite").GetComponent<UISprite>().spriteName = "lasthand";
				messageBox.m_prefab.transform.Find("Bg/Info_Sprite").localPosition = new Vector3(0f, 14f, 0f);
				messageBox.m_prefab.transform.Find("Bg/wxtqzi").gameObject.SetActive(false);
			}
			// Info_Sprite is turned on here for all three messages. For the third one it is turned
			// off again right after, and wxtqzi is shown in its place.
			messageBox.m_prefab.transform.Find("Bg/Info_Text").gameObject.SetActive(false);
			messageBox.m_prefab.transform.Find("Bg/Info_Sprite").active = true;
			messageBox.m_prefab.transform.Find("Bg/Info_Sprite").GetComponent<UISprite>().MakePixelPerfect();
			if (content == "好友从微信游戏中心启动尊享特权")
			{
				messageBox.m_prefab.transform.Find("Bg/Info_Sprite").active = false;
				messageBox.m_prefab.transform.Find("Bg/wxtqzi").gameObject.SetActive(true);
				messageBox.m_prefab.transform.Find("Bg/wxtqzi").localPosition = new Vector3(0f, 19f, 0f);
			}
		}
		// Must be assigned before SetMessageBoxStyle: for a Tip with isTime 0 that call schedules
		// DestroyInstance using the WaitTime current at that moment.
		messageBox.WaitTime = waitTime;
		// The box's own LabelState is passed in, so the TextSprite choice made above is kept.
		// Otherwise it stays at the TextLabel default from OnReset.
		messageBox.SetMessageBoxStyle(BoxType, messageBox.LabelState, isTime);
		GameObject gameObject = messageBox.transform.Find("Bg/closeBtn").gameObject;
		UIEventListener.Get(gameObject).onClick = messageBox.cancel;
		if (messageBox.BoxType == EnumBoxType.Tip)
		{
			gameObject.active = false;
		}
		messageBox.m_prefab.transform.localPosition = new Vector3(0f, 0f, 0f);
		if (messageBox.LabelState == OnLabelChooseState.TextLabel)
		{
			UILabel component = messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>();
			component.gameObject.SetActive(true);
			component.text = content;
			// With no countdown the text is centred. With a countdown it moves up 25 so the timer
			// at y -35.4 fits below it.
			if (isTime <= 0)
			{
				component.gameObject.transform.localPosition = Vector3.zero;
			}
			else
			{
				component.gameObject.transform.localPosition = new Vector3(0f, 25f, 0f);
			}
			messageBox.m_prefab.transform.Find("Bg/Timer").localPosition = new Vector3(0f, -35.4f, 0f);
			messageBox.m_prefab.transform.Find("Bg/Timer/ring").active = true;
			// Specific layout for the taller jcTip background: text at y 45 and timer at y -9.
			if (content == "正在进入好友房间...")
			{
				component.gameObject.transform.localPosition = new Vector3(0f, 45f, 0f);
				messageBox.m_prefab.transform.Find("Bg/Timer").localPosition = new Vector3(0f, -9f, 0f);
			}
		}
		else if (messageBox.LabelState == OnLabelChooseState.TextSprite)
		{
			// In sprite mode the content string itself is used as the TextSprite's sprite name.
			UISprite component2 = messageBox.m_prefab.transform.Find("Bg/TextSprite").GetComponent<UISprite>();
			component2.gameObject.SetActive(true);
			component2.spriteName = content;
		}
		// For this message the text is centred and the timer is moved to the right edge (x 197)
		// instead of below.
		if (content == "对方申请强制点目，\n正在为您点目。")
		{
			messageBox.m_prefab.transform.Find("Bg/Info_Text").transform.localPosition = Vector3.zero;
			messageBox.m_prefab.transform.Find("Bg/Timer").localPosition = new Vector3(197f, -2f, 0f);
		}
	}

	/// <summary>
	/// Dialog with an extra count label. CountLabel is shown only in TextSprite mode, next to the
	/// sprite named by content. In TextLabel mode the count object is hidden and content is shown
	/// as text.
	/// </summary>
	public static void ShowCountBox(GameObject gameObj, string title, string content, onBoxResultDele boxCallback, EnumBoxType BoxType = EnumBoxType.OK, int isTime = 0, OnLabelChooseState labelState = OnLabelChooseState.TextLabel, string CountLabel = "")
	{
		MessageBox messageBox = CreateBox(boxCallback) as MessageBox;
		if (messageBox == null)
		{
			return;
		}
		messageBox.SetMessageBoxStyle(BoxType, labelState, isTime);
		// The count object is looked up before the mode branch, because both branches set its
		// visibility.
		GameObject gameObject = messageBox.m_prefab.transform.Find("Bg/CountLabel").gameObject;
		if (messageBox.LabelState == OnLabelChooseState.TextLabel)
		{
			gameObject.SetActive(false);
			UILabel component = messageBox.m_prefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>();
			component.gameObject.SetActive(true);
			component.text = content;
		}
		else if (messageBox.LabelState == OnLabelChooseState.TextSprite)
		{
			UISprite component2 = messageBox.m_prefab.transform.Find("Bg/TextSprite").GetComponent<UISprite>();
			gameObject.SetActive(true);
			gameObject.transform.Find("Label").GetComponent<UILabel>().text = CountLabel;
			component2.gameObject.SetActive(true);
			component2.spriteName = content;
		}
		if (isTime == 0)
		{
			messageBox.isTimer = 0;
		}
		else
		{
			messageBox.isTimer = isTime;
		}
		GameObject gameObject2 = messageBox.transform.Find("Bg/closeBtn").gameObject;
		UIEventListener.Get(gameObject2).onClick = messageBox.cancel;
		if (messageBox.BoxType == EnumBoxType.OK)
		{
			UIButton component3 = messageBox.m_prefab.transform.Find("Bg/Confirm_Btn").GetComponent<UIButton>();
			UILabel component4 = messageBox.m_prefab.transform.Find("Bg/Timer/ring/Label").GetComponent<UILabel>();
			// For OK boxes the timer ring is moved to x -30 and centred vertically.
			component4.transform.parent.localPosition = new Vector3(-30f, 0f, 0f);
			UIEventListener.Get(component3.gameObject).onClick = messageBox.confirm;
		}
		else if (messageBox.BoxType == EnumBoxType.OKCancel || messageBox.BoxType == EnumBoxType.OKCancelAndNoneClose)
		{
			UIButton component5 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Confirm_Btn").GetComponent<UIButton>();
			UIEventListener.Get(component5.gameObject).onClick = messageBox.confirm;
			UIButton component6 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Cancel_Btn").GetComponent<UIButton>();
			UIEventListener.Get(component6.gameObject).onClick = messageBox.cancel;
			if (messageBox.BoxType == EnumBoxType.OKCancelAndNoneClose)
			{
				gameObject2.active = false;
			}
		}
		else if (messageBox.BoxType == EnumBoxType.OKCancelTwo || messageBox.BoxType == EnumBoxType.OKCancelAndNoneClose)
		{
			UISprite component7 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Confirm_Btn/Confirm_Btn").GetComponent<UISprite>();
			UISprite component8 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Cancel_Btn/Cancel_Btn").GetComponent<UISprite>();
			component7.spriteName = "again";
			component8.spriteName = "refuse";
			component7.MakePixelPerfect();
			component8.MakePixelPerfect();
			UIButton component9 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Confirm_Btn").GetComponent<UIButton>();
			UIEventListener.Get(component9.gameObject).onClick = messageBox.confirm;
			UIButton component10 = messageBox.m_prefab.transform.Find("Bg/Double_Btn/Cancel_Btn").GetComponent<UIButton>();
			UIEventListener.Get(component10.gameObject).onClick = messageBox.cancel;
			if (messageBox.BoxType == EnumBoxType.OKCancelAndNoneClose)
			{
				gameObject2.active = false;
			}
		}
		else if (messageBox.BoxType == EnumBoxType.Tip)
		{
			gameObject2.active = false;
		}
	}

	/// <summary>
	/// Shows the wait ring with a 5-second timeout and the default timeout prompt.
	/// </summary>
	public static void ShowRing()
	{
		ShowRing(5, "网络连接超时，请稍后再试。", null);
	}

	public static void ShowRing(int timeout)
	{
		ShowRing(timeout, "网络连接超时，请稍后再试。", null);
	}

	public static void ShowRing(Action timeoutAction)
	{
		ShowRing(5, "网络连接超时，请稍后再试。", timeoutAction);
	}

	/// <summary>
	/// Every ShowRing shortcut ends here. The delegate is given to CreateBox as the box callback.
	/// When it is invoked, it opens a ShowBox with timeoutPrompt, runs timeoutAction if one was
	/// given, and returns true.
	/// </summary>
	public static void ShowRing(int timeout, string timeoutPrompt, Action timeoutAction)
	{
		// "TimerMum" is passed as spritename, which the ring method below does not read.
		ShowRing(null, "TimerMum", timeout, EnumBoxType.Ring, delegate
		{
			ShowBox(timeoutPrompt);
			if (timeoutAction != null)
			{
				timeoutAction();
			}
			return true;
		});
	}

	/// <summary>
	/// Destroys the current box only if it is a Ring. This stops a call meant for the spinner from
	/// closing an ordinary dialog that replaced it.
	/// </summary>
	public static void DestroyRing()
	{
		if (BaseBox.m_instance != null && BaseBox.m_instance.BoxType == EnumBoxType.Ring)
		{
			BaseBox.Destroy();
		}
	}

	/// <summary>
	/// Spinner-only mode. Bg is hidden and the separate TimerRing object is shown with a looping
	/// rotation. isTime is passed on as the countdown, so a positive value makes Update close the
	/// ring after that many seconds.
	/// </summary>
	public static void ShowRing(GameObject gameObj, string spritename, int isTime = 0, EnumBoxType BoxType = EnumBoxType.Ring, onBoxResultDele boxCallback = null)
	{
		MessageBox messageBox = CreateBox(boxCallback) as MessageBox;
		if (messageBox == null)
		{
			return;
		}
		messageBox.Bg.SetActive(false);
		messageBox.TimerRing.SetActive(true);
		// The TweenRotation and BoxCollider are added only if missing, because a reused instance
		// keeps the components added last time.
		if (messageBox.TimerRing.GetComponent<TweenRotation>() == null)
		{
			messageBox.TimerRing.gameObject.AddComponent<TweenRotation>();
		}
		// Rotates the ring to 360 degrees on z. With Style.Loop it spins continuously.
		messageBox.TimerRing.GetComponent<TweenRotation>().to = new Vector3(0f, 0f, 360f);
		if (messageBox.TimerRing.GetComponent<BoxCollider>() == null)
		{
			messageBox.TimerRing.gameObject.AddComponent<BoxCollider>();
		}
		// A large collider on the ring means taps land on it rather than on the UI underneath
		// while waiting.
		messageBox.TimerRing.GetComponent<BoxCollider>().size = new Vector3(775.4f, 1221f, 334.6f);
		messageBox.TimerRing.GetComponent<TweenRotation>().style = UITweener.Style.Loop;
		// In the login scene the panel depth is raised to 46 so the ring draws above that scene's
		// panels.
		if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LoginScene")
		{
			messageBox.m_prefab.GetComponent<UIPanel>().depth = 46;
		}
		else if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/MainScene")
		{
			if (SingletonBase<AdDataManager>.instance.AdDataList.Count > 0)
			{
				messageBox.m_prefab.transform.localPosition = new Vector3(0f, 0f, 0f);
			}
			else
			{
				messageBox.m_prefab.transform.localPosition = new Vector3(0f, 0f, 0f);
			}
		}
		// Called last with Ring: it hides every child of Bg and skips the shadow, so only
		// TimerRing is visible.
		messageBox.SetMessageBoxStyle(BoxType, messageBox.LabelState, isTime);
	}

	/// <summary>
	/// Message text with the spinning timer ring beneath it but without the ring's number label.
	/// The layout steps run only when BoxType is BoxRing.
	/// </summary>
	public static void ShowBoxRing(GameObject gameObj, string content, int isTime = 0, EnumBoxType BoxType = EnumBoxType.BoxRing, onBoxResultDele boxCallback = null)
	{
		MessageBox messageBox = CreateBox(boxCallback) as MessageBox;
		if (messageBox == null)
		{
			return;
		}
		UILabel component = messageBox.transform.Find("Bg/Info_Text").GetComponent<UILabel>();
		GameObject gameObject = messageBox.transform.Find("Bg/Timer").gameObject;
		// Text colour and effect are set before SetMessageBoxStyle. That call changes visibility
		// and position, not colour.
		component.color = new Color32(58, 80, 69, byte.MaxValue);
		component.effectStyle = UILabel.Effect.None;
		messageBox.SetMessageBoxStyle(BoxType, messageBox.LabelState, isTime);
		if (BoxType == EnumBoxType.BoxRing)
		{
			messageBox.transform.localPosition = new Vector3(0f, 0f, 0f);
			gameObject.transform.localPosition = new Vector3(0f, -35f, 0f);
			component.gameObject.SetActive(true);
			component.text = content;
			gameObject.SetActive(true);
			// The numeric label is hidden, but Update still writes the countdown into it when
			// isTime is positive.
			gameObject.transform.Find("ring/Label").gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Looks up and caches the child objects by hierarchy path. The Show methods and OnReset use
	/// these fields, so it must run before any of them. A missing path would throw here.
	/// </summary>
	public override void OnInit()
	{
		base.OnInit();
		Bg = base.transform.Find("Bg").gameObject;
		BgTexture = Bg.GetComponent<UITexture>();
		TimerRing = base.transform.Find("TimerRing").gameObject;
		Shadow = base.transform.Find("shadow").gameObject;
		single_Btn = base.gameObject.transform.Find("Bg/Confirm_Btn").gameObject;
		Double_Btn = base.gameObject.transform.Find("Bg/Double_Btn").gameObject;
		// Sets the same 222x68 collider size on the single confirm button and on the first two
		// children of Double_Btn.
		single_Btn.GetComponent<BoxCollider>().size = new Vector3(222f, 68f, 100f);
		Double_Btn.transform.GetChild(0).GetComponent<BoxCollider>().size = new Vector3(222f, 68f, 100f);
		Double_Btn.transform.GetChild(1).GetComponent<BoxCollider>().size = new Vector3(222f, 68f, 100f);
		LabelText = base.gameObject.transform.Find("Bg/Info_Text").gameObject;
		platObj = base.transform.Find("Bg/Info_Text/Plat").gameObject;
		SpriteText = base.gameObject.transform.Find("Bg/TextSprite").gameObject;
		TimerObj = base.transform.Find("Bg/Timer").gameObject;
		timerChildLabel = base.transform.Find("Bg/Timer/ring/Label").GetComponent<UILabel>();
		closeObj = base.transform.Find("Bg/closeBtn").gameObject;
		countPointObj = base.transform.Find("Bg/CountLabel").gameObject;
		Info_SpriteObj = base.transform.Find("Bg/Info_Sprite").gameObject;
		wxtqziObj = base.transform.Find("Bg/wxtqzi").gameObject;
	}

	/// <summary>
	/// Returns the box to its default state so a reused instance does not keep the previous
	/// message's text, visibility, timers, background or type. m_instance, m_prefab and
	/// m_boxCallback are cleared as well.
	/// </summary>
	public override void OnReset()
	{
		base.OnReset();
		Bg.SetActive(true);
		LabelText.SetActive(true);
		LabelText.GetComponent<UILabel>().text = string.Empty;
		platObj.SetActive(false);
		single_Btn.SetActive(false);
		Double_Btn.SetActive(false);
		TimerObj.SetActive(false);
		timerChildLabel.text = string.Empty;
		closeObj.SetActive(false);
		SpriteText.SetActive(false);
		countPointObj.SetActive(false);
		Info_SpriteObj.SetActive(false);
		wxtqziObj.SetActive(false);
		Shadow.SetActive(false);
		TimerRing.SetActive(false);
		// Zeroing the timer fields stops Update's countdown, because totleTime is 0 until
		// SetMessageBoxStyle sets it again.
		TotalTime = 0f;
		D_time = 0f;
		oldTime = 0f;
		isTimer = 0;
		totleTime = 0;
		WaitTime = 1.5f;
		// Undoes the background swaps made by ShowBoxCopy.
		BgTexture.mainTexture = BgTexture2D;
		BgTexture.width = 588;
		BgTexture.height = 368;
		LabelState = OnLabelChooseState.TextLabel;
		BoxType = EnumBoxType.OK;
		m_instance = null;
		m_prefab = null;
		m_boxCallback = null;
	}

	public override void OnDelete()
	{
		base.OnDelete();
	}

	/// <summary>
	/// Stores type, text mode and countdown, then toggles the shared widgets. Order matters: a Tip
	/// with is_timer 0 schedules its own destruction after WaitTime, and a positive is_timer shows
	/// the timer and stamps TotalTime as the countdown start.
	/// </summary>
	public void SetMessageBoxStyle(EnumBoxType type, OnLabelChooseState state, int is_timer)
	{
		BoxType = type;
		LabelState = state;
		isTimer = is_timer;
		totleTime = is_timer;
		// OK shows only the single confirm button.
		if (this != null && BoxType == EnumBoxType.OK)
		{
			Double_Btn.SetActive(false);
			single_Btn.active = true;
		}
		// Because && binds tighter than ||, this block runs for OKCancelTwo and
		// OKCancelAndNoneClose regardless of the first test. It moves the text up to y 50 and the
		// timer to the right to make room for the two buttons.
		if (this != null && BoxType == EnumBoxType.OKCancel || BoxType == EnumBoxType.OKCancelTwo || BoxType == EnumBoxType.OKCancelAndNoneClose)
		{
			LabelText.transform.localPosition = new Vector3(9f, 50f, 0f);
			GameObject gameObject = m_prefab.transform.Find("Bg/Timer").gameObject;
			gameObject.transform.localPosition = new Vector3(16.3f, -11.2f, 0f);
			Double_Btn.SetActive(true);
			single_Btn.active = false;
		}
		// Every type except Tip and Ring shows the shadow behind the box.
		if (this != null && BoxType != EnumBoxType.Tip && BoxType != EnumBoxType.Ring)
		{
			Shadow.SetActive(true);
		}
		// Tip boxes have no buttons. In the shop UI the text sits at y 0.
		if (BoxType == EnumBoxType.Tip)
		{
			if (SingletonBase<UIManager>.instance.CurrentUIName == "ShopScene")
			{
				UILabel component = base.transform.Find("Bg/Info_Text").GetComponent<UILabel>();
				component.gameObject.transform.localPosition = new Vector3(9f, 0f, 0f);
			}
			Double_Btn.SetActive(false);
			single_Btn.active = false;
			// Only untimed tips are destroyed by Invoke. Timed tips are closed by Update when the
			// countdown runs out.
			if (isTimer == 0)
			{
				Invoke("DestroyInstance", WaitTime);
			}
		}
		// Remembers the start time; Update measures elapsed time from TotalTime.
		if (isTimer > 0)
		{
			base.transform.Find("Bg/Timer").gameObject.SetActive(true);
			TotalTime = Time.time;
		}
		// Text mode is applied for every type except Ring, which hides Bg's children below anyway.
		if (this != null && LabelState == OnLabelChooseState.TextLabel && BoxType != EnumBoxType.Ring)
		{
			SpriteText.SetActive(false);
			LabelText.SetActive(true);
		}
		else if (this != null && LabelState == OnLabelChooseState.TextSprite)
		{
			// In sprite mode the text label is hidden, but OKCancelTwo still moves it to (46, 29).
			if (BoxType == EnumBoxType.OKCancelTwo)
			{
				LabelText.transform.localPosition = new Vector3(46f, 29f, 0f);
			}
			LabelText.SetActive(false);
			SpriteText.SetActive(true);
		}
		// Ring mode hides every child of Bg, including text, buttons and timer, because only the
		// separate TimerRing is shown.
		if (BoxType == EnumBoxType.Ring)
		{
			for (int i = 0; i < base.gameObject.transform.Find("Bg").childCount; i++)
			{
				base.gameObject.transform.Find("Bg").GetChild(i).active = false;
			}
		}
	}

	/// <summary>
	/// Countdown driver. It runs on even frames only, recomputes the remaining time at most once a
	/// second, and closes the box when one second or less is left.
	/// </summary>
	private new void Update()
	{
		// Odd frame numbers return right away, so the work below runs every second frame.
		if (Time.frameCount % 2 != 0)
		{
			return;
		}
		// The one-second gate uses oldTime, which is 0 after a reset, so the first tick comes on
		// the first even frame after the time check passes.
		if (totleTime > 0 && Time.time - oldTime >= 1f)
		{
			oldTime = Time.time;
			// Remaining = isTimer − (elapsed − 1). Example with isTimer 5: elapsed 0 gives 6,
			// elapsed 1 gives 5, and so on down to elapsed 5, which gives 1.
			D_time = (float)isTimer - (Time.time - TotalTime - 1f);
			// At elapsed 5 in that example D_time is 1, so it is set to 0 and close() runs. The
			// box closes about isTimer seconds after it started.
			if (D_time <= 1f)
			{
				D_time = 0f;
				close();
			}
		}
		// The label is rewritten every even frame, not only on ticks. It shows 0 until the first
		// tick and after closing.
		if (this != null && isTimer > 0)
		{
			timerChildLabel.text = ((int)D_time).ToString();
		}
	}
}
