/*
 * Handles a downloaded config file: decodes the name, reloads the shop for shop_config.xml, and
 * passes CommonInfo.xml or shuff id 607 to LoginManager; the log loading flag is set either way.
 */
using System;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using UnityEngine;
using System.Text;
public class TSDKDownLoadCfgRspCommand : EventCommand{

	public TSDKDownLoadCfgRspCommand()
    {
        
    }

	public override void Execute()
	{

		RenviNor.T2UMsgDownloadCfg file =(RenviNor.T2UMsgDownloadCfg)evt.data;   
		// Decodes only the first GetByteArrayLenth bytes of the name buffer as UTF-8.
		String fileName = Encoding.UTF8.GetString(file.strFileName, 0, StringHelper.GetByteArrayLenth(file.strFileName));
		String fullPath = FileManager.GetTSDKDownLoadFilePath(fileName);


		Log.Info("file.nShuffId: "+ file.nShuffId);

		Log.Info("fullpath: "+ fullPath);

		if (System.IO.File.Exists(fullPath))
		{
			if (fileName == "shop_config.xml")  // 刷新商城
			{
				ShopItemList.GetInstance().GetStartReadData(fullPath);
			}
			else if (file.nShuffId == 607 || fileName == "CommonInfo.xml")
			{//进入游戏中

				SingletonBase<LoginManager>.instance.responseDownloadCommonInfo(fullPath);

			}
			
		}
		
		// Runs even when the file is missing or unrecognised.
		if (!AppData.instance.GetLogloding())
		{
			AppData.instance.SetLogloding(true);
		}
	}
}
