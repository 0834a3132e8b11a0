namespace RenviNor
{
    /// <summary>
    /// A friend mail: its id, the sender's head picture (Sketch) and nickname, the time text and
    /// the text.
    /// </summary>
    public class MsgInfo
    {
        public int MsgID;
        public string Sketch = string.Empty;
        public string NickName = string.Empty;
        public string Time = string.Empty;
        public string MsgContext = string.Empty;
    }
}
