/// <summary>
/// The standard chat of a game: the 11 preset phrases (sent by their talk id), the 105
/// emoticon sprites, and the voice clips of the phrases, one set per gender (2 female, any other
/// value male). Talk ids 11 and 12 are the promotion voices.
/// </summary>
public class ChatHelper : SingletonBase<ChatHelper>
{
	private static readonly string[] s_chatStrings = new string[]
	{
		"你好，请多指教！",
		"快点吧，我等得花儿都谢了。",
		"不好意思，刚才走神了。",
		"这步棋下得真妙！",
		"失误了，失误了……",
		"这盘棋真精彩！",
		"再来一盘吧！",
		"谢谢指教！",
		"不要走，决战到天亮！",
		"网络不太好，请稍等。",
		"再见了，我会想念你的。"
	};

	public string GetChatString(int talkID)
	{
		if (talkID < 0 || talkID >= s_chatStrings.Length)
		{
			return string.Empty;
		}
		return s_chatStrings[talkID];
	}

	public string GetChatExpressionName(int index)
	{
		return string.Format("face{0:D3}", index + 1);
	}

	public string GetChatSoundName(int talkID, int gender)
	{
		return "Audio/Chat/" + (gender == 2 ? "female" : "male") + talkID;
	}
}
