// Stand-in for the Apollo pay service (Midas) and its request / response buffers. Nothing is ever
// charged here: every Pay is answered, on a later frame, as a purchase the user did not complete.

namespace Apollo
{
    public enum ApolloOfferCheckCode
    {
        Ok = 0,
        Failed = 1,
    }

    public interface IApolloExtendPayServiceBase : IApolloServiceBase { }

    public class RegisterInfo : ApolloBufferBase
    {
        public string offerId;
        public string environment;
        public int enableLog;

        public override void WriteTo(ApolloBufferWriter writer)
        {
            writer.Write(offerId);
            writer.Write(environment);
            writer.Write(enableLog);
        }

        public override void ReadFrom(ApolloBufferReader reader)
        {
            reader.Read(ref offerId);
            reader.Read(ref environment);
            reader.Read(ref enableLog);
        }
    }

    // A game-currency purchase.
    public class PayInfo : ApolloPayInfoBase
    {
        public string offerId;
        public string openId;
        public string pf;
        public string pfKey;
        public string zoneId;
        public string unit;
        public string saveValue;
        public int coinIcon;
        public int valueChangeable;
        public int isShowListOtherNum;
    }

    // A monthly card.
    public class Pay4MCInfo : ApolloPayInfoBase
    {
        public string offerId;
        public string zoneId;
        public string serviceCode;
        public string serviceName;
        public string productId;
        public string remark;
        public int coinIcon;
        public int valueChangeable;
    }

    // A monthly membership.
    public class Pay4MonthInfo : ApolloPayInfoBase
    {
        public string offerId;
        public string zoneId;
        public string serviceCode;
        public string serviceName;
        public string remark;
        public int coinIcon;
        public int valueChangeable;
    }

    public class ApolloPayResponseInfo : ApolloActionBufferBase
    {
        public ApolloResult result;
        public APO_PAY_RESULT rstCode;
        public ApolloOfferCheckCode status;
        public int realSaveNum;
        public int needRelogin;
    }

    public class ApolloPayService : IApolloPayService
    {
        public static readonly ApolloPayService Instance = new ApolloPayService();

        public event OnApolloPaySvrEvenHandle PayEvent;
        public event OnApolloPayInitHandle InitializeEvent;

        private bool initialized;

        public bool Initialize(ApolloBufferBase initInfo)
        {
            initialized = initInfo is RegisterInfo;
            ApolloResult result = initialized ? ApolloResult.Success : ApolloResult.Error;
            ApolloCallbacks.Post(delegate
            {
                if (InitializeEvent != null) InitializeEvent(result);
            });
            return initialized;
        }

        public bool Pay(ApolloActionBufferBase payInfo)
        {
            if (!initialized || payInfo == null) return false;
            ApolloPayResponseInfo rsp = new ApolloPayResponseInfo();
            rsp.Action = payInfo.Action;
            rsp.result = ApolloResult.UserCancel;
            rsp.rstCode = APO_PAY_RESULT.APO_PAYRESULT_CANCEL;
            rsp.status = ApolloOfferCheckCode.Failed;
            ApolloCallbacks.Post(delegate
            {
                if (PayEvent != null) PayEvent(rsp);
            });
            return true;
        }

        // No other pay action is served.
        public void Action(ApolloActionBufferBase info, ApolloActionDelegate callback)
        {
            ApolloCallbacks.Post(delegate
            {
                if (callback != null) callback(ApolloResult.Error, info);
            });
        }

        public void ClearPayEvent()
        {
            PayEvent = null;
        }

        public bool Dipose()
        {
            initialized = false;
            PayEvent = null;
            InitializeEvent = null;
            return true;
        }

        public IApolloExtendPayServiceBase GetExtendService()
        {
            return null;
        }
    }
}
