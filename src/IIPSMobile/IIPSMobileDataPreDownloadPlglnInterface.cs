using System.Runtime.InteropServices;
using IIPSMobile;
using tsf4g_tdr_csharp;
using ProtoBuf;

namespace IIPSMobile
{
	/// <summary>
	/// IIPSMobil数据预下载空间接口
	/// </summary>
	public interface IIPSMobileDataPreDownloaderInterface
	{
		/// <summary>
		/// 初始化数据预下载空间
		/// </summary>
		bool PredInitDataPreDownloader(IIPSMobileDataPreDownloadCallBackInterface callback);
		/// <summary>
		/// 关闭数据预下载空间
		/// </summary>
		bool PredUnInitDataPreDownloader();
		/// <summary>
		/// 启动预下载线程
		/// </summary>
		void PredStartService();
		/// <summary>
		/// 停止预下载线程
		/// </summary>
		void PredStopService();
		/// <summary>
		/// 暂停预下载线程
		/// </summary>
		/// <param name="closeThread">是否完全关闭</param>
		void PredPausePreDownloadService(bool closeThread);
		/// <summary>
		/// 继续预下载线程
		/// </summary>
		void PredResumePreDownloadService();
		/// <summary>
		/// 开关预下载action
		/// </summary>
		/// <param name="doAcTion">true 为开始，false为结束</param>
		void PredDoDownloadAction(bool doAcTion);

		/// <summary>
		/// 设置预下载速度
		/// </summary>
		/// <param name="nSpeed">下载速度</param>
		void PredSetPreDownloadSpeed(uint nSpeed);
		/// <summary>
		/// 设置预下载并发线程数
		/// </summary>
		/// <param name="nCount">下载并发线程数</param>
		void PredSetPreDownloadSessionCount(uint nCount);
		/// <summary>
		/// 设置预下载版本线程轮询时间
		/// </summary>
		/// <param name="nSleepTime"></param>
		void PredSetGetVersionInterval(uint nSleepTime);
	}

	/// <summary>
	/// IIPSMobile数据预下载回调接口
	/// </summary>
	public interface IIPSMobileDataPreDownloadCallBackInterface
	{
		/// <summary>
		/// 预下载错误回调接口
		/// </summary>
		void OnPreDownloadError(uint errorCode);
		/// <summary>
		/// 预下载成功回调接口
		/// </summary>
		/// <param name="newVersion">要预下载的版本号</param>
		void OnPreDownloadSuccess(PREAPPVERSION newVersion);
		/// <summary>
		/// 预下载进度报告
		/// </summary>
		/// <param name="currentSize">当前下载大小</param>
		/// <param name="totalSize">总下载大小</param>
		void OnPreDownloadProgress(uint currentSize, uint totalSize);
		/// <summary>
		/// 获取到新的预下载信息
		/// </summary>
		/// <param name="newPreDownloadInfo"></param>
		void OnGetNewPreDownloadInfo(NEWPREDOWNLOADINFO newPreDownloadInfo);
		/// <summary>
		/// 预下载停止成功
		/// </summary>
		void OnPreDownloadStopSuccess();
	}
    /// <summary>
    /// Field order and sizes form the native memory layout; reordering, retyping or changing a
    /// SizeConst shifts every later field and breaks marshalling.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NEWPREDOWNLOADINFO
    {
		/// <summary>
		/// The byte arrays below are fixed inline buffers of 255, 1024 and 40 bytes, so a shorter
		/// array cannot be marshalled in their place. The bool marshals as a 4-byte Win32 BOOL by
		/// default.
		/// </summary>
		public PREAPPVERSION versionInfo;		/// <summary>
		/// 要预下载的版本信息
		/// </summary>
        public uint needDownSize;			/// <summary>
		/// 需要下载的大小
		/// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public byte[] szDownloadUrl;	/// <summary>
		/// 预下载URL
		/// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] szUserDefineString;			/// <summary>
		/// 用户自定义下载信息
		/// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] szFileMd5;	/// <summary>
		/// 整包md5数据
		/// </summary>
        public bool blNeedPreDownload;		/// <summary>
		/// true 需要预下载 false 仅获取到消息不需要预下载
		/// </summary>

    }
	/// <summary>
	/// 预下载控制
	/// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct PREDOWNLOADCONFIG
    {
        /// <summary>
        /// Sequential layout keeps these three unsigned 32-bit fields in this order for the native
        /// side, so do not reorder them.
        /// </summary>
        public uint sleepTime;  /// <summary>
        /// 版本轮询时间间隔
        /// </summary>
        public uint maxDownloadSpeed;		/// <summary>
		/// 预下载最大网速
		/// </summary>
        public uint maxDownloadSession; /// <summary>
        /// 预下载最大连接数
        /// </summary>
    };	
	
}
