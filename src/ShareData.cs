/*
 * Keeps the pending share request in a singleton and either opens the share panel or sends a
 * picture file through the Apollo SNS service. Share stores the URL, title, content and picture
 * flag, then opens "SharePanel", which reads these fields. ShareTexture loads the whole file into
 * memory and picks a target by share type. WeChat targets get the loaded bytes and their length,
 * while QQ targets get the file path.
 */
using System;
using System.IO;
using UnityEngine;
using Apollo;


public class ShareData : SingletonBase<ShareData>
{
    public string shareTitle;

    public string shareContent;

    public string shareUrl;

    public bool isTexture;

    /// <summary>
    /// The fields are set before the panel is opened, so they are in place when the panel reads
    /// them.
    /// </summary>
    public void Share(string url , string title , string content ,bool ist)
    {
        isTexture = ist;
        shareUrl = url;
        shareTitle = title;
        shareContent = content;
        UIManager.instance.Open("SharePanel", false);
    }


    public void ShareTexture(int shareType,string strFileName)
    {
        IApolloSnsService snsService = IApollo.Instance.GetService(ApolloServiceType.SNS) as IApolloSnsService;
        IApolloAccountService accountService = IApollo.Instance.GetAccountService();
        ApolloAccountInfo account = new ApolloAccountInfo();
        var result = accountService.GetRecord(ref account);
        ApolloPlatform platform = account.Platform;
        string path = strFileName;
        // If the file is missing, an error is logged and the method returns before any SNS call,
        // so nothing is shared.
        if (!File.Exists(path))
        {
            Log.Error("SNSShareCommand strPath  : " + path + " don't exists  ");
            return;
        }

        
        FileStream fsLocal = new FileStream(path, FileMode.Open,FileAccess.Read);
        byte[] imageBuff = new byte[fsLocal.Length];
        // Convert.ToInt32 throws OverflowException for a file longer than int range. This length
        // is also passed to the WeChat calls as the image byte count.
        int length = Convert.ToInt32(fsLocal.Length);
        fsLocal.Read(imageBuff, 0, length);
        fsLocal.Close();
        
        snsService.onShareEvent += (ApolloShareResult shareResponseInfo) => {
            Log.Info("SELLALIA Share SUCCESS");
        };

        

        // A shareType that matches none of the four LinkShareType cases falls through, and nothing
        // is sent.
        if (shareType == (int) LinkShareType.WEIXIN)
        {
            //开启微信
            snsService.SendToWeixinWithPhoto(ApolloShareScene.TimeLine, "apollo test", imageBuff, length, "TimeLine",
                "WECHAT_SNS_JUMP_APP");
        }
        else if (shareType == (int) LinkShareType.WEIXIN_FRIEND)
        {
            //微信
            snsService.SendToWeixinWithPhoto(ApolloShareScene.Session, "apollo test", imageBuff, length, "Session",
                "WECHAT_SNS_JUMP_APP");
        }
        else if (shareType == (int) LinkShareType.QZONE)
        {
            // Both QQ branches pass the file path instead of the bytes read above.
            snsService.SendToQQWithPhoto(ApolloShareScene.TimeLine, path);
        }
        else if (shareType == (int) LinkShareType.QQ_FRIEND)
        {
            snsService.SendToQQWithPhoto(ApolloShareScene.QSession, path);
        }
    }
}
