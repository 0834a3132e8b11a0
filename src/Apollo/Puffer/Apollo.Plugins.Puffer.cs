/*
 * Declares the resource manager contract: InitResManager takes a config and an IPufferCallBack,
 * which then receives init progress by stage and per-task download results. DownloadFile returns a
 * ulong task id, the same type that the callbacks and RemoveTask use; failures are read through
 * GetLastError.
 */
namespace Apollo.Puffer
{
	public interface IPufferCallBack
	{
		void OnInitReturn(bool isSuccess, uint errorCode);
		void OnInitProgress(PufferInitStage stage, uint nowSize, uint totalSize);
		void OnDownloadReturn(ulong taskId, uint fileid, bool isSuccess, uint errorCode);
		void OnDownloadProgress(ulong taskId, ulong nowSize, ulong totalSize);
	}
	/// <summary>
	/// PIS_Start is 0, PIS_DownloadEifs 1 and PIS_UpdateFileList 2.
	/// </summary>
	public enum PufferInitStage
	{
		PIS_Start,
		PIS_DownloadEifs,
		PIS_UpdateFileList
	}

	public interface IPufferMgrInterface
	{
		// 初始化
		bool InitResManager(PufferConfig config, IPufferCallBack cb);
		// 反初始化
		void UnInitResManager();
		// Update 一下 推动更新
		void Update ();
		//查询文件ID
		uint GetFileId ( string filePath );
		//查询文件是否已经下载了
		bool IsFileReady(uint fileId);
		//查询下载的单个文件大小
		uint GetFileSizeCompressed ( uint fileId );
		//触发文件下载
		ulong DownloadFile (uint fileId, bool forceDownload,uint priority);
		//强制移除任务，不在乎是否完成
		bool RemoveTask( ulong taskId );
		//获取函数调用返回的最后错误码
		uint GetLastError();
	}

}
