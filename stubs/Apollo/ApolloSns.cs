// Stand-in for the Apollo SNS (sharing to QQ / WeChat), common (web pages, channel) and notice
// services. A share is handed to the platform app, which takes it: onShareEvent answers on a later
// frame and nothing is sent anywhere (each share is noted in apollo-shares.txt in the data folder). Pages are not shown (only logged), and there is no notice.
using System.Collections.Generic;
using UnityEngine;

namespace Apollo
{
    public class ApolloShareResult
    {
        public ApolloPlatform platform;
        public ApolloResult result;
        public string drescription;
        public string extInfo;
    }

    public interface IApolloSnsService : IApolloServiceBase
    {
        event OnApolloShareEvenHandle onShareEvent;
        void SendToQQ(ApolloShareScene scene, string title, string desc, string url, string imgUrl);
        void SendToQQWithPhoto(ApolloShareScene scene, string imgFilePath);
        void SendToQQGameFriend(int act, string fopenid, string title, string summary, string targetUrl, string imageUrl, string previewText, string gameTag, string extMsdkInfo);
        void SendToWeixin(string title, string desc, string mediaTagName, byte[] thumbImgData, int thumbDataLen, string extInfo);
        void SendToWeixinWithUrl(ApolloShareScene scene, string title, string desc, string url, string mediaTagName, byte[] thumbImgData, int thumbDataLen, string extInfo);
        void SendToWeixinWithPhoto(ApolloShareScene scene, string mediaTagName, byte[] imgData, int dataLen, string messageExt, string messageAction);
        void SendToWXGameFriend(string fOpenId, string title, string description, string mediaId, string messageExt, string mediaTagName, string extMsdkInfo);
    }

    public class ApolloSnsService : IApolloSnsService
    {
        public static readonly ApolloSnsService Instance = new ApolloSnsService();

        public event OnApolloShareEvenHandle onShareEvent;

        public void SendToQQ(ApolloShareScene scene, string title, string desc, string url, string imgUrl) { Answer(ApolloPlatform.QQ, scene, null); }

        public void SendToQQWithPhoto(ApolloShareScene scene, string imgFilePath) { Answer(ApolloPlatform.QQ, scene, null); }

        public void SendToQQGameFriend(int act, string fopenid, string title, string summary, string targetUrl, string imageUrl, string previewText, string gameTag, string extMsdkInfo) { Answer(ApolloPlatform.QQ, ApolloShareScene.QSession, extMsdkInfo); }

        public void SendToWeixin(string title, string desc, string mediaTagName, byte[] thumbImgData, int thumbDataLen, string extInfo) { Answer(ApolloPlatform.Wechat, ApolloShareScene.Session, extInfo); }

        public void SendToWeixinWithUrl(ApolloShareScene scene, string title, string desc, string url, string mediaTagName, byte[] thumbImgData, int thumbDataLen, string extInfo) { Answer(ApolloPlatform.Wechat, scene, extInfo); }

        public void SendToWeixinWithPhoto(ApolloShareScene scene, string mediaTagName, byte[] imgData, int dataLen, string messageExt, string messageAction) { Answer(ApolloPlatform.Wechat, scene, messageExt); }

        public void SendToWXGameFriend(string fOpenId, string title, string description, string mediaId, string messageExt, string mediaTagName, string extMsdkInfo) { Answer(ApolloPlatform.Wechat, ApolloShareScene.Session, extMsdkInfo); }

        private void Answer(ApolloPlatform platform, ApolloShareScene scene, string extInfo)
        {
            ApolloShareResult result = new ApolloShareResult();
            result.platform = platform;
            result.result = ApolloResult.Success;
            result.drescription = scene.ToString();
            result.extInfo = extInfo;
            // What the platform app was handed, kept where a test can read it.
            System.IO.File.AppendAllText(System.IO.Path.Combine(Application.persistentDataPath, "apollo-shares.txt"), platform + " " + scene + "\n");
            ApolloCallbacks.Post(delegate
            {
                if (onShareEvent != null) onShareEvent(result);
            });
        }
    }

    public interface IApolloCommonService : IApolloServiceBase
    {
        void OpenUrl(string url);
        void OpenUrl(string url, APOLLO_SCREENDIR screenDir);
        string GetChannelId();
    }

    public class ApolloCommonService : IApolloCommonService
    {
        public static readonly ApolloCommonService Instance = new ApolloCommonService();

        public void OpenUrl(string url)
        {
            OpenUrl(url, APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR);
        }

        public void OpenUrl(string url, APOLLO_SCREENDIR screenDir)
        {
            Debug.Log("Apollo OpenUrl (no browser here): " + url);
        }

        // This build came through no distribution channel.
        public string GetChannelId()
        {
            return "0";
        }
    }

    public class ApolloNoticeData
    {
        public APOLLO_NOTICE_CONTENTTYPE ContentType;
        public string MsgTitle;
        public string MsgContent;
        public string ContentUrl;
    }

    public class ApolloNoticeInfo
    {
        public List<ApolloNoticeData> DataList = new List<ApolloNoticeData>();
    }

    public interface INotice : IApolloServiceBase
    {
        void GetNoticeData(APOLLO_NOTICETYPE type, string scene, ref ApolloNoticeInfo info);
    }

    // No notice server is configured, so there are no notices to give.
    public class ApolloNoticeService : INotice
    {
        public static readonly ApolloNoticeService Instance = new ApolloNoticeService();

        public void GetNoticeData(APOLLO_NOTICETYPE type, string scene, ref ApolloNoticeInfo info)
        {
            if (info == null) info = new ApolloNoticeInfo();
            info.DataList.Clear();
        }
    }
}
