using System;

namespace IIPSMobile
{
	/// <summary>
	/// IIPSMobil插件模式数据管理空间接口
	/// </summary>
	public interface IIPSMobilePufferInterface
	{
		/// <summary>
		/// 初始化puffer插件，传入回调函数接收进度
		/// </summary>
		/// <param name="cb"></param>
		/// <param name="config">插件专用配置，请求显示key-value</param>
		/// <returns></returns>
		bool PufferPluginInit(IIPSMobilePufferCallbackInterface cb,string config);
		/// <summary>
		/// 反初始化
		/// </summary>
		void PufferPluginUninit();
		/// <summary>
		/// 轮询函数
		/// </summary>
		void PufferPluginUpdate();
		/// <summary>
		/// 获取文件id
		/// </summary>
		/// <param name="filepath">补全路径</param>		
		/// <returns></returns>
		UInt32 PufferPluginGetFileId(string filepath);
		/// <summary>
		/// 判断文件是否已经下载完成
		/// </summary>
		/// <param name="fileId">文件索引</param>
		/// <returns></returns>
		bool PufferPluginIsFileReady(UInt32 fileId);
		/// <summary>
		/// 获取单个文件的线上压缩大小，方便后续记录速度，这样就不需要到本地去统计size了
		/// </summary>
		/// <param name="fileId">文件索引</param>
		/// <returns></returns>
		UInt32 PufferPluginGetFileSizeCompressed(UInt32 fileId);
		/// <summary>
		/// 下载单个文件
		/// </summary>
		/// <param name="fileId">fileid</param>
		/// <param name="forceSync">false-挂到下载队列中  true-直接下载文件</param>
		/// <param name="priority">优先级，一般设置0</param>
		/// <returns></returns>
		UInt64 PufferPluginDownloadFile(UInt32 fileId, bool forceSync, UInt32 priority);
		/// <summary>
		/// 移除一个下载任务
		/// </summary>
		/// <param name="taskId"></param>
		/// <returns></returns>
		bool PufferPluginRemoveTask(UInt64 taskId);
		/// <summary>
		/// 获取最后一次失败原因
		/// </summary>
		/// <returns></returns>
		UInt32 PufferPluginGetLastError();
    }
	/// <summary>
	/// IIPSMobile下载插件回调接口
	/// </summary>
	public interface IIPSMobilePufferCallbackInterface
	{
		/// <summary>
		///初始化回调，标识是否成功，发生错误的时候会发生回调
		/// </summary>
		/// <param name="isSuccess"></param>
		/// <param name="errorCode"></param>
		void OnPufferInitReturn(bool isSuccess,UInt32 errorCode);
		/// <summary>
		/// 初始化过程中，启动时需要检查下载器中断任务列表，此过程中会发生大量的消息交互，会有回调进度发生
		/// </summary>
		/// <param name="stage"></param>
		/// <param name="nowSize"></param>
		/// <param name="totalSize">0 表示无法确认具体长度</param>
		void OnPufferInitProgress(UInt32 stage,UInt32 nowSize,UInt32 totalSize);
		/// <summary>
		/// 某个文件下载成功，或者下载失败会触发回调
		/// </summary>
		/// <param name="taskId"></param>
		/// <param name="fileid"></param>
		/// <param name="isSuccess"></param>
		/// <param name="errorCode"></param>
		void OnPufferDownloadReturn(UInt64 taskId,UInt32 fileid,bool isSuccess,UInt32 errorCode);
		/// <summary>
		/// 某个文件下载进度回调
		/// </summary>
		/// <param name="taskId"></param>
		/// <param name="nowSize"></param>
		/// <param name="totalSize"></param>
		void OnPufferDownloadProgress(UInt64 taskId,UInt64 nowSize,UInt64 totalSize);
	}
}
