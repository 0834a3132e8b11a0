// Stand-in for the MSDK sign-in of the Apollo SDK (account service, quick login / wake-up). It signs
// in the platform or guest account it is asked for; the account's open id is the setting
// GAME_ACCOUNT (environment, default "guest") and the tokens are made from it. Answers come through
// LoginEvent on a later frame, as the native SDK's do.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Apollo
{
    public enum ApolloTokenType
    {
        None = 0,
        Access = 1,
        Pay = 2,
    }

    public class ApolloToken : ApolloBufferBase
    {
        public ApolloTokenType Type;
        public string Value;

        public override void WriteTo(ApolloBufferWriter writer)
        {
            writer.Write(Type);
            writer.Write(Value);
        }

        public override void ReadFrom(ApolloBufferReader reader)
        {
            reader.Read<ApolloTokenType>(ref Type);
            reader.Read(ref Value);
        }
    }

    public class ApolloAccountInfo
    {
        public ApolloPlatform Platform;
        public string OpenId = string.Empty;
        public string Pf = string.Empty;
        public string PfKey = string.Empty;
        public List<ApolloToken> TokenList = new List<ApolloToken>();

        public ApolloToken GetToken(ApolloTokenType type)
        {
            return TokenList.Find(t => t.Type == type);
        }

        internal void CopyTo(ApolloAccountInfo to)
        {
            to.Platform = Platform;
            to.OpenId = OpenId;
            to.Pf = Pf;
            to.PfKey = PfKey;
            to.TokenList = new List<ApolloToken>(TokenList);
        }
    }

    // The sign-in service that the login commands have injected: the account service is it.
    public interface ILoginService : IApolloServiceBase { }

    public interface IApolloAccountService : ILoginService
    {
        event AccountLoginHandle LoginEvent;
        void Login(ApolloPlatform platform);
        void Logout();
        ApolloResult GetRecord(ref ApolloAccountInfo accountInfo);
        bool IsPlatformInstalled(ApolloPlatform platform);
    }

    public class ApolloAccountService : IApolloAccountService
    {
        public static readonly ApolloAccountService Instance = new ApolloAccountService();

        private ApolloAccountInfo record;

        public event AccountLoginHandle LoginEvent;

        // AutoLogin answers with the account signed in before, if any; any other platform signs in
        // the configured account on that platform.
        public void Login(ApolloPlatform platform)
        {
            ApolloAccountInfo info = null;
            if (platform != ApolloPlatform.AutoLogin)
            {
                record = SignIn(platform);
            }
            if (record != null)
            {
                info = new ApolloAccountInfo();
                record.CopyTo(info);
            }
            ApolloResult result = info != null ? ApolloResult.Success : ApolloResult.NeedLogin;
            ApolloCallbacks.Post(delegate
            {
                if (LoginEvent != null) LoginEvent(result, info);
            });
        }

        public void Logout()
        {
            record = null;
        }

        public ApolloResult GetRecord(ref ApolloAccountInfo accountInfo)
        {
            if (record == null) return ApolloResult.NeedLogin;
            if (accountInfo == null) accountInfo = new ApolloAccountInfo();
            record.CopyTo(accountInfo);
            return ApolloResult.Success;
        }

        // The platform apps (and the guest sign-in) are all present on this device.
        public bool IsPlatformInstalled(ApolloPlatform platform)
        {
            return platform != ApolloPlatform.None && platform != ApolloPlatform.AutoLogin;
        }

        private static ApolloAccountInfo SignIn(ApolloPlatform platform)
        {
            string openId = Environment.GetEnvironmentVariable("GAME_ACCOUNT");
            if (string.IsNullOrEmpty(openId)) openId = "guest";
            ApolloAccountInfo info = new ApolloAccountInfo();
            info.Platform = platform;
            info.OpenId = openId;
            info.Pf = platform.ToString().ToLowerInvariant();
            info.PfKey = MakeToken(platform, "pfkey", openId);
            info.TokenList.Add(new ApolloToken { Type = ApolloTokenType.Access, Value = MakeToken(platform, "access", openId) });
            if (platform == ApolloPlatform.QQ)
            {
                info.TokenList.Add(new ApolloToken { Type = ApolloTokenType.Pay, Value = MakeToken(platform, "pay", openId) });
            }
            return info;
        }

        private static string MakeToken(ApolloPlatform platform, string kind, string openId)
        {
            byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(platform + ":" + kind + ":" + openId));
            return Convert.ToHexString(hash).ToLowerInvariant();
        }
    }

    public class ApolloWakeupInfo
    {
        public ApolloPlatform Platform;
        public ApolloWakeState state;
        public string OpenId;
        public string MediaTagName;
        public string MessageExt;
        public string Lang;
        public List<KeyValuePair<string, string>> ExtensionInfo = new List<KeyValuePair<string, string>>();
    }

    // No other app hands this one a wake-up here, so the notify is kept and never called.
    public class ApolloQuickLoginService : IApolloQuickLoginService
    {
        public static readonly ApolloQuickLoginService Instance = new ApolloQuickLoginService();

        private ApolloQuickLoginNotify notify;

        public bool SwitchUser(bool useExternalAccount)
        {
            return false;
        }

        public void SetQuickLoginNotify(ApolloQuickLoginNotify callback)
        {
            notify = callback;
        }
    }
}
