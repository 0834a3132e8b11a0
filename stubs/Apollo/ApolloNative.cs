// Stand-in for the native side of the Apollo SDK that src/Apollo reaches (the device bridge Tx, the
// Android resource lookup, the SDK's string unescaping) and for the SDK types that src/Apollo and
// the program only name in signatures and fields.
using System;

namespace Apollo
{
    // The device bridge. This is a desktop, not a phone: not rooted, no permission model, no
    // advertising id.
    public class Tx
    {
        public static readonly Tx Instance = new Tx();

        private readonly string uuid = Guid.NewGuid().ToString();

        public bool IsDeviceRooted() { return false; }

        public int CheckPermission(SystemPermission permission) { return 0; }

        public string GetUUID() { return uuid; }

        public string GetIDFA() { return string.Empty; }
    }

    // Android resource ids; there are no Android resources here, and 0 is the "not found" id.
    public static class ApolloAndroidResTools
    {
        public static int GetResID(string name, string type) { return 0; }
    }

    // Values in the SDK's key=value&... strings come percent-escaped, one level per nesting.
    public static class ApolloStringParser
    {
        public static string ReplaceApolloString(string src)
        {
            return src == null ? null : Uri.UnescapeDataString(src);
        }
    }

    public enum DNSErrCode { }

    public class ApolloLoginInfo { }

    public class ApolloRelation { }

    public class ApolloGroupResult { }

    public class ApolloRealNameAuthResult { }

    public class DetailNetworkInfo { }

    public class RawMessageEventArgs : EventArgs { }

    public class TalkerEventArgs : EventArgs { }

    public class TalkerEventArgs<T> : EventArgs { }

    public class PufferConfig { }

    public interface IApolloConnector { }

    public interface IApolloHttpRequest { }

    public interface IApolloHttpResponse { }
}

public enum MSDKSessionState { }
