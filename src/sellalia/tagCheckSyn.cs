/*
 * Groups a sync status, a sequence id and a checksum into one value that its constructor fills in
 * that order.
 */
namespace sellalia
{
    public struct tagCheckSyn
    {
        public short nSynStatus;
        public int iSynSeqID;
        public int iCheckSum;
        public tagCheckSyn(short SynStatus, int SynSeqID, int CheckSum)
        {
            this.nSynStatus = SynStatus;
            this.iSynSeqID = SynSeqID;
            this.iCheckSum = CheckSum;
        }
    }
}
