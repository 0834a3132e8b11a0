/*
 * Adds an integer Name field that is encoded right after the base action buffer's own fields and
 * decoded from that same position.
 */
using System.Net.Sockets;

namespace Apollo
{
    public abstract class ApolloPayInfoBase : ApolloActionBufferBase
    {
        public int Name;

        public ApolloPayInfoBase()
        { }

        public ApolloPayInfoBase(int action)
            : base(action)
        { }

        protected override void BeforeEncode(ApolloBufferWriter writer)
        {
            base.BeforeEncode(writer);
            writer.Write(Name);
        }

        protected override void BeforeDecode(ApolloBufferReader reader)
        {
            base.BeforeDecode(reader);
            // Must follow base.BeforeDecode, mirroring BeforeEncode's order, or Name would be read
            // from the wrong bytes.
            reader.Read(ref Name);
        }
    }
}
