/*
 * Splits a 64-bit value into a date half and a time half, passing each to TdrDate and TdrTime, and
 * packs them back the same way: the date sits in the low 32 bits and the time in the high 32 bits.
 */
namespace tsf4g_tdr_csharp
{
    public class TdrDateTime
    {
        public TdrDate tdrDate;
        public TdrTime tdrTime;

        public TdrDateTime()
        {
            this.tdrDate = new TdrDate();
            this.tdrTime = new TdrTime();
        }

        public TdrDateTime(ulong datetime)
        {
            this.tdrDate = new TdrDate((uint) (datetime & 0xffffffff));
            this.tdrTime = new TdrTime((uint) ((datetime >> 0x20) & 0xffffffff));
        }

        public bool isValid()
        {
            return (this.tdrDate.isValid() && this.tdrTime.isValid());
        }

        /// <summary>
        /// The time half is parsed only if the date succeeds, so a date error leaves tdrTime
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType parse(ulong datetime)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            uint data = (uint) (datetime & 0xffffffff);
            uint time = (uint) ((datetime >> 0x20) & 0xffffffff);
            tDR_NO_ERROR = this.tdrDate.parse(data);
            if (tDR_NO_ERROR == TdrError.ErrorType.TDR_NO_ERROR)
            {
                tDR_NO_ERROR = this.tdrTime.parse(time);
            }
            return tDR_NO_ERROR;
        }

        public void toDateTime(out ulong datetime)
        {
            uint num = 0;
            uint num2 = 0;
            this.tdrDate.toDate(out num);
            this.tdrTime.toTime(out num2);
            // Inverse of parse: a date of 3 and a time of 5 give 0x0000000500000003.
            datetime = num | (((ulong) num2) << 0x20);
        }
    }
}
