/*
 * Defines account-initialization payloads that serialize themselves through the WriteTo and
 * ReadFrom pair inherited from ApolloBufferBase. Each ReadFrom reads fields in exactly the order
 * its WriteTo writes them, so a change to one method must be mirrored in the other.
 */
namespace Apollo {
	public abstract class ApolloInitInfo : ApolloBufferBase
	{
		public ApolloInitInfo()
		{
		}
	}

	public sealed class NoneAccountInitInfo : ApolloBufferBase
	{
		public string AppID;
		public string OpenId;
		/// <summary>
		/// AppID is left unset here, so WriteTo still writes it first, holding null.
		/// </summary>
		public NoneAccountInitInfo(string openID)
		{
            OpenId = openID;
		}

        public NoneAccountInitInfo(string appID, string openID)
        {
            this.AppID = appID;
            this.OpenId = openID;
        }

        public override void WriteTo(ApolloBufferWriter writer)
        {
            writer.Write(AppID);
            writer.Write(OpenId);
        }

        public override void ReadFrom(ApolloBufferReader reader)
        {
            reader.Read(ref AppID);
            reader.Read(ref OpenId);
        }
    }


	public class WinAccountInitInfo : ApolloBufferBase
	{
		public string AppId;
		public ulong Uin;
		public string Password;
		public WinAccountInitInfo(string appid, ulong uin, string password) {
			AppId = appid;
			Uin = uin;
			Password = password;
		}

		public override void WriteTo(ApolloBufferWriter writer) {
			writer.Write(AppId);
			// Uin is written as a ulong between the two strings, so ReadFrom must read a ulong at
			// that same position.
			writer.Write(Uin);
			writer.Write(Password);
		}

		public override void ReadFrom(ApolloBufferReader reader) {
			reader.Read(ref AppId);
			reader.Read(ref Uin);
			reader.Read(ref Password);
		}
    }
}
