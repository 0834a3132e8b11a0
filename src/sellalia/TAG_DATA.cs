namespace sellalia
{
    /// <summary>
    /// A tag of a record text with the bracketed values that follow it, e.g. "AB" and "[cc][bd]".
    /// </summary>
    public class TAG_DATA
    {
        public string strTag;
        public string strData;

        public TAG_DATA(string strTag, string strData)
        {
            this.strTag = strTag;
            this.strData = strData;
        }
    }
}
