/*
 * Shares a saved image through the Apollo SNS service. Execute reads an int share type from
 * evt.data and builds the file path from the share directory plus the app's SNS file name; Share
 * then loads the file and sends it. Types 3 and 4 send the file bytes to the WeChat timeline or
 * session. Types 1 and 2 hand the path to QQ. Any other value sends nothing.
 */
using UnityEngine;
using strange.extensions.command.impl;
using ZalnoMex;
using strange.extensions.dispatcher.api;
using strange.extensions.command.api;
using System.IO;
using Apollo;
using System;

public class SNSShareCommand : EventCommand
{
	private static Apollo.OnApolloShareEvenHandle ka = null;

    public override void Execute()
    {
		int shareType = (int)evt.data;
		string  filePath = FileManager.GetSNSShareFilePath() +
		SingletonBase<AppData>.instance.GetSnsName();
		Share(shareType, filePath);
    }

	private void Share(int shareType, string strFileName)
	{
		Apollo.IApolloSnsService snsService = (IApollo.Instance.GetService(Apollo.ApolloDomType.Sns) as Apollo.IApolloSnsService);
		Apollo.IApolloAccountService accountService = Apollo.IApollo.Instance.GetAccountService ();
		Apollo.ApolloAccountInfo accountInfo = new ApolloAccountInfo ();
		Apollo.ApolloResult accountResult = accountService.GetRecord (ref accountInfo);
		Apollo.ApolloPlatform platform = accountInfo.Platform;

		string path = strFileName;
		//open file
		if(!File.Exists(path)){

			Log.Error("SNSShareCommand strPath  : " + path+ " don't exists  " );
			return;
		}

		FileStream file = new FileStream(path, FileMode.Open,FileAccess.Read );
		byte[] nFileByte = new byte[file.Length];
		// Convert.ToInt32 throws OverflowException for a file longer than int.MaxValue bytes.
		int nFileLength = Convert.ToInt32(file.Length);
		file.Read(nFileByte, 0, nFileLength);
		file.Close();

		// The handler logs the same line whatever the share result holds, and a new one is
		// attached on each call.
		snsService.onShareEvent += new Apollo.OnApolloShareEvenHandle(delegate(ApolloShareResult shareResponseInfo) {
			Log.Info("SELLALIA Share SUCCESS");
			return;
		});

		// WeChat calls take the bytes already read, while the QQ calls below take only the path.
		if (shareType == 3)
		{
			snsService.SendToWeixinWithPhoto(Apollo.ApolloShareScene.TimeLine, "apollo test", nFileByte, nFileLength, "TimeLine",
				"WECHAT_SNS_JUMP_APP");
		}
		else if (shareType == 4)
		{
			snsService.SendToWeixinWithPhoto(Apollo.ApolloShareScene.Session, "apollo test", nFileByte, nFileLength, "Session", 
				"WECHAT_SNS_JUMP_APP");
		}
		else if (shareType == 1)
		{
			snsService.SendToQQWithPhoto(Apollo.ApolloShareScene.TimeLine, path);
		}
		else if (shareType == 2)
		{
			snsService.SendToQQWithPhoto(Apollo.ApolloShareScene.QSession, path);
		}

	}
}
