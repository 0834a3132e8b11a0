// Stand-in for the Apollo / MSDK SDK core (the native side of src/Apollo): IApollo.Instance with its
// services, the result and platform enums, the service ids the callers ask for, and the buffer
// base classes that src/Apollo derives from. The SDK answers its callers on a later frame, as the
// native SDK does through its callback object; ApolloCallbacks is that object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Apollo
{
    public enum ApolloResult
    {
        Success = 0,
        Ok = 0,
        EAPOLLORESULT_OK = 0,
        Error,
        NeedLogin,
        Timeout,
        UserCancel,
        UserDenied,
        PlatformNotInstall,
    }

    // Wechat 1 and QQ 2 as LoginPlatformCommand reads them from AppData.m_ExpiredType; guest 3 as
    // LoginInfo.AccountType counts it.
    public enum ApolloPlatform
    {
        None = 0,
        Wechat = 1,
        QQ = 2,
        Guest = 3,
        QRWechat = 4,
        AutoLogin = 5,
    }

    // The callers name the same service ids (Sns 1, Pay 2, Notice 5, QuickLogin 7, Common 8) through
    // several enums; GetService reads each by its number.
    public enum ApolloServiceType { Sns = 1, SNS = 1, EAPOLLO_PAY = 2, QUICKLOGIN = 7, COMMON = 8, Relation = 9 }
    public enum ApolloModuleId { Sns = 1 }
    public enum EBusinessType { Sns = 1 }
    public enum ApolloDomType { Sns = 1 }
    public enum EServiceComponentType { EServiceComponent_SNS = 1 }
    public enum APOLLO_SERVICE_TYPE { APO_SERVICE_NOTICE = 5, APO_SERVICE_COMMON = 8 }
    public enum ApolloServiceEnum { COMMON = 8 }

    public interface IApolloServiceBase { }

    public abstract class ApolloObject { }

    public class ApolloInfo
    {
        public string QQAppId;
        public string WXAppId;
        public int MaxMessageBufferSize;
        public string OfferId;

        public ApolloInfo(string qqAppId, string wxAppId, int maxMessageBufferSize, string offerId)
        {
            QQAppId = qqAppId;
            WXAppId = wxAppId;
            MaxMessageBufferSize = maxMessageBufferSize;
            OfferId = offerId;
        }
    }

    public class IApollo
    {
        public static readonly IApollo Instance = new IApollo();

        // The app ids are the platform apps' business; nothing here checks them.
        public ApolloResult Initialize(ApolloInfo info)
        {
            return ApolloResult.Success;
        }

        public IApolloAccountService GetAccountService()
        {
            return ApolloAccountService.Instance;
        }

        public IApolloServiceBase GetService(int serviceType)
        {
            switch (serviceType)
            {
                case 1: return ApolloSnsService.Instance;
                case 2: return ApolloPayService.Instance;
                case 5: return ApolloNoticeService.Instance;
                case 7: return ApolloQuickLoginService.Instance;
                case 8: return ApolloCommonService.Instance;
                default: return null;
            }
        }

        public IApolloServiceBase GetService(Enum serviceType)
        {
            return GetService(Convert.ToInt32(serviceType));
        }
    }

    public abstract class PluginBase
    {
        public abstract bool Install();
        public abstract string GetPluginName();
        public abstract ApolloBufferBase CreatePayResponseInfo(int action);
        public abstract IApolloServiceBase GetService(int serviceType);
    }

    public abstract class ApolloStruct<T>
    {
        public abstract T FromString(string src);
    }

    public abstract class ApolloBufferBase
    {
        public abstract void WriteTo(ApolloBufferWriter writer);
        public abstract void ReadFrom(ApolloBufferReader reader);
    }

    public abstract class ApolloActionBufferBase : ApolloBufferBase
    {
        public int Action;

        protected ApolloActionBufferBase() { }

        protected ApolloActionBufferBase(int action) { Action = action; }

        public override void WriteTo(ApolloBufferWriter writer) { BeforeEncode(writer); }

        public override void ReadFrom(ApolloBufferReader reader) { BeforeDecode(reader); }

        protected virtual void BeforeEncode(ApolloBufferWriter writer) { writer.Write(Action); }

        protected virtual void BeforeDecode(ApolloBufferReader reader) { reader.Read(ref Action); }
    }

    // Field values in order; a string carries a presence flag, an enum goes as its number, a list
    // as its count followed by its items.
    public class ApolloBufferWriter
    {
        private readonly BinaryWriter w;

        public ApolloBufferWriter(Stream stream) { w = new BinaryWriter(stream); }

        public void Write(int v) { w.Write(v); }
        public void Write(long v) { w.Write(v); }
        public void Write(ulong v) { w.Write(v); }
        public void Write(object v) { w.Write(Convert.ToInt64(v)); }

        public void Write(string v)
        {
            w.Write(v != null);
            if (v != null) w.Write(v);
        }

        public void Write<T>(List<T> list) where T : ApolloBufferBase
        {
            w.Write(list.Count);
            foreach (T item in list) item.WriteTo(this);
        }
    }

    public class ApolloBufferReader
    {
        private readonly BinaryReader r;

        public ApolloBufferReader(Stream stream) { r = new BinaryReader(stream); }

        public void Read(ref int v) { v = r.ReadInt32(); }
        public void Read(ref long v) { v = r.ReadInt64(); }
        public void Read(ref ulong v) { v = r.ReadUInt64(); }
        public void Read(ref string v) { v = r.ReadBoolean() ? r.ReadString() : null; }

        // An enum, or a list of buffers.
        public void Read<T>(ref T v)
        {
            if (typeof(T).IsEnum)
            {
                v = (T)Enum.ToObject(typeof(T), r.ReadInt64());
                return;
            }
            IList list = (IList)Activator.CreateInstance(typeof(T));
            Type item = typeof(T).GetGenericArguments()[0];
            for (int n = r.ReadInt32(); n > 0; n--)
            {
                ApolloBufferBase b = (ApolloBufferBase)Activator.CreateInstance(item);
                b.ReadFrom(this);
                list.Add(b);
            }
            v = (T)list;
        }
    }

    // The object the SDK's answers arrive on: each posted callback runs in a later frame's Update.
    internal class ApolloCallbacks : MonoBehaviour
    {
        private static ApolloCallbacks pump;
        private static readonly Queue<Action> pending = new Queue<Action>();

        public static void Post(Action callback)
        {
            if (pump == null)
            {
                GameObject go = new GameObject("ApolloCallbacks");
                DontDestroyOnLoad(go);
                pump = go.AddComponent<ApolloCallbacks>();
            }
            pending.Enqueue(callback);
        }

        void Update()
        {
            for (int n = pending.Count; n > 0; n--) pending.Dequeue()();
        }

        void OnDestroy()
        {
            if (pump != this) return;
            pump = null;
            pending.Clear();
        }
    }
}
