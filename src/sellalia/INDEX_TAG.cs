using System;

namespace sellalia
{
    /// <summary>
    /// Where a tag starts in a record text. Sorting orders the tags by position.
    /// </summary>
    public class INDEX_TAG : IComparable<INDEX_TAG>
    {
        public int startIndex;
        public string strTag;

        public INDEX_TAG(int startIndex, string strTag)
        {
            this.startIndex = startIndex;
            this.strTag = strTag;
        }

        public int CompareTo(INDEX_TAG other)
        {
            return other == null ? 1 : startIndex.CompareTo(other.startIndex);
        }
    }
}
