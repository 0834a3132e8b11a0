/*
 * Writes a flag and a description to an Apollo buffer and reads them back in the same order.
 */
namespace Apollo
{
    public class ApolloFeedBackResult : ApolloBufferBase
    {
        public int flag;

        public string Desc;

        public override void WriteTo(ApolloBufferWriter writer)
        {
            writer.Write(this.flag);
            writer.Write(this.Desc);
        }

        /// <summary>
        /// Reads into the fields by reference, in WriteTo's order.
        /// </summary>
        public override void ReadFrom(ApolloBufferReader reader)
        {
            reader.Read(ref this.flag);
            reader.Read(ref this.Desc);
        }
    }
}
