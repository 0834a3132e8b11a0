/*
 * Wraps a native pre-download handle, kept as an IntPtr, and forwards each interface call to the
 * apollo plugin through P/Invoke. Each Pred method first checks the handle and returns false or
 * does nothing when it is zero. Init builds a callback wrapper, creates its native counterpart and
 * hands its pointer to the native init; uninit calls the native uninit and then deletes that
 * callback. bool arguments go to native code as bytes 0 or 1, and a native byte result counts as
 * success when above zero.
 */
using System;
using System.Runtime.InteropServices;

namespace IIPSMobile
{
	/// <summary>
	/// 暴露给游戏层的下载接口
	/// </summary>
    public class DataPreDownloader : IIPSMobileDataPreDownloaderInterface
    {
        //为上层业务提供下载功能的接口

        /// <summary>
        /// 初始化 DataPreDownloader ,进行回调监听
        /// 用户下载时候需要先调用该接口才能获得回调
        /// 可以不调用 InitDataPreDownloader 接口,而使用 StartService 接口,程序也会自动调用 InitDataPreDownloader 接口
        /// </summary>
        /// <param name="predownloader">IIPSMobileDataPreDownloaderInterface指针</param>
        /// <param name="callback">IIPSMobileDataPreDownloadListener指针</param>
        /// <returns>返回true表示初始化成功,返回false表示初始化失败</returns>
        [DllImport(IIPSPluginName.pluginName, ExactSpelling = true)]
        static extern byte InitDataPreDownloader(IntPtr preDownloader, IntPtr callback);

        /// <summary>
        /// 反初始化 DataPreDownloader
        /// </summary>
        /// <param name="predownloader">IIPSMobileDataPreDownloaderInterface指针</param>
        /// <returns>返回true表示反初始化成功,返回false表示反初始化失败</returns>
        [DllImport(IIPSPluginName.pluginName, ExactSpelling = true)]
        static extern byte UnInitDataPreDownloader(IntPtr preDownloader);

        /// <summary>
        /// 开始下载服务,调用该方法后,将会开启数据下载服务,数据会被自动下载到本地
        /// </summary>
        /// <param name="predownloader">IIPSMobileDataPreDownloaderInterface指针</param>
        [DllImport(IIPSPluginName.pluginName, ExactSpelling = true)]
        static extern void StartPreDownloadService(IntPtr preDownloader);

        /// <summary>
        /// 停止下载服务,调用该方法后预下载服务将会停止
        /// </summary>
        /// <param name="predownloader">IIPSMobileDataPreDownloaderInterface指针</param>
        [DllImport(IIPSPluginName.pluginName, ExactSpelling = true)]
        static extern void StopPreDownloadService(IntPtr preDownloader);

        /// <summary>
        /// 暂停下载服务
        /// </summary>
        /// <param name="predownloader">IIPSMobileDataPreDownloaderInterface指针</param>
        /// <param name="closeThread">如果closeThread设置为 true,那么调用该方法会把资源 Buffer 数据写盘,并且现场会完全关闭</param>
        [DllImport(IIPSPluginName.pluginName, ExactSpelling = true)]
        static extern void PausePreDownloadService(IntPtr preDownloader, byte closeThread);

        /// <summary>
        /// 恢复下载服务
        /// </summary>
        /// <param name="predownloader">IIPSMobileDataPreDownloaderInterface指针</param>
        [DllImport(IIPSPluginName.pluginName, ExactSpelling = true)]
        static extern void ResumePreDownloadService(IntPtr preDownloader);

        /// <summary>
        /// 从Java上层传入信号,控制 CPP 层执行回调
        ///
        /// 在主动调用查询接口时候方便使用
        /// 获取请求 Version ID 超时后,用户主动查询网络质量,如果良好继续介入资源下载,否则等待下载时间间隔到后,继续发送请求,获取 VersionID
        /// </summary>
        /// <param name="predownloader">IIPSMobileDataPreDownloaderInterface指针</param>
        /// <param name="doAcTion">true表示要滴啊用action开始执行下载, false 表示延时禁止下载行为</param>
        [DllImport(IIPSPluginName.pluginName, ExactSpelling = true)]
        static extern void DoDownloadAction(IntPtr preDownloader, byte doAcTion);

        /// <summary>
        /// 设置预下载速度
        /// </summary>
        /// <param name="predownloader">IIPSMobileDataPreDownloaderInterface指针</param>
        /// <param name="nSpeed">下载流量大小,单位 KB</param>
        [DllImport(IIPSPluginName.pluginName, ExactSpelling = true)]
        static extern void SetPreDownloadSpeed(IntPtr preDownloader, uint nSpeed);

        /// <summary>
        /// 设置预下载并行末班
        /// </summary>
        /// <param name="predownloader">IIPSMobileDataPreDownloaderInterface指针</param>
        /// <param name="nCount">并行下载数(就是同时下载的文件数,默认为5个数与设置最小的+1,和在指针数据中设置并行末班数目,两者中选择较大的那个作为最后的结果)</param>
        [DllImport(IIPSPluginName.pluginName, ExactSpelling = true)]
        static extern void SetPreDownloadSessionCount(IntPtr preDownloader, uint nCount);

        /// <summary>
        /// 设置版本号查询间隔
        /// </summary>
        /// <param name="predownloader">IIPSMobileDataPreDownloaderInterface指针</param>
        /// <param name="nSleepTime">指定值</param>
        [DllImport(IIPSPluginName.pluginName, ExactSpelling = true)]
        static extern void SetGetVersionInterval(IntPtr preDownloader, uint nSleepTime);

        /// <summary>
        /// Native handle given to every P/Invoke call; set only by the constructor and cleared by
        /// the finalizer, with zero turning every Pred method into an early return.
        /// </summary>
        private IntPtr mPreDownloader = IntPtr.Zero;

        /// <summary>
        /// Null until PredInitDataPreDownloader runs; PredUnInitDataPreDownloader uses it to delete
        /// the native callback it created.
        /// </summary>
        private DataPredownloaderCallBack mCallback;

        /// <summary>
        /// The handle is stored unchecked, so a zero handle is accepted here and only rejected by
        /// each later call.
        /// </summary>
        public DataPreDownloader(IntPtr predownloader)
        {
            mPreDownloader = predownloader;
        }

        /// <summary>
        /// Only zeroes the field; it neither calls the native uninit nor deletes the callback, so
        /// those happen only through PredUnInitDataPreDownloader.
        /// </summary>
        ~DataPreDownloader()
        {
            mPreDownloader = IntPtr.Zero;
        }

        //实现接口－－下载器的初始化
        public bool PredInitDataPreDownloader(IIPSMobileDataPreDownloadCallBackInterface callback)
        {
            // With no handle, no callback wrapper is created and false is returned.
            if (mPreDownloader == IntPtr.Zero)
            {
                return false;
            }
            mCallback = new DataPredownloaderCallBack(callback);
            // The native counterpart is created before InitDataPreDownloader reads
            // mCallback.mCallBack on the next line.
            mCallback.CreateCppDataPredownloaderoCallBack();
            // The native result is a byte; any nonzero value maps to true, for example 1 gives
            // true and 0 gives false.
            return InitDataPreDownloader(mPreDownloader, mCallback.mCallBack) > 0;
        }
        //实现接口－－下载器的反初始化
        public bool PredUnInitDataPreDownloader()
        {
            // A zero handle returns false and leaves any existing callback undeleted.
            if (mPreDownloader == IntPtr.Zero)
            {
                return false;
            }
            // Uninit runs before the callback is deleted, so the native side is done with the
            // callback pointer before it is freed. mCallback is only set by
            // PredInitDataPreDownloader, so it stays null when that call was skipped.
            bool res = UnInitDataPreDownloader(mPreDownloader) > 0;
            if (mCallback != null)
            {
                mCallback.DeleteCppDataPredownloaderoCallBack();
            }
            // Reflects only the native uninit result; deleting the callback does not affect it.
            return res;
        }
        //实现接口－－下载器的开始服务
        public void PredStartService()
        {
            // A zero handle makes this a silent no-op with no error reported.
            if (mPreDownloader == IntPtr.Zero)
            {
                return;
            }
            StartPreDownloadService(mPreDownloader);
        }
        //实现接口－－下载器的停止服务
        public void PredStopService()
        {
            if (mPreDownloader == IntPtr.Zero)
            {
                return;
            }
            StopPreDownloadService(mPreDownloader);
        }
        //实现接口－－下载器的暂停服务
        public void PredPausePreDownloadService(bool closeThread)
        {
            if (mPreDownloader == IntPtr.Zero)
            {
                return;
            }
            // The native signature takes a byte, so true becomes 1 and false stays 0.
            byte close = 0;
            if (closeThread)
            {
                close = 1;
            }
            PausePreDownloadService(mPreDownloader, close);
        }
        //实现接口－－下载器的恢复服务
        public void PredResumePreDownloadService()
        {
            if (mPreDownloader == IntPtr.Zero)
            {
                return;
            }
            ResumePreDownloadService(mPreDownloader);
        }
        //实现接口－－下载器的触发下载操作
        public void PredDoDownloadAction(bool doAcTion)
        {
            if (mPreDownloader == IntPtr.Zero)
            {
                return;
            }
            // Same bool-to-byte mapping as pause: true sends 1, false sends 0.
            byte doaction = 0;
            if (doAcTion)
            {
                doaction = 1;
            }
            DoDownloadAction(mPreDownloader, doaction);
        }
        //实现接口－－下载器的设置预下载速度操作
        public void PredSetPreDownloadSpeed(uint nSpeed)
        {
            if (mPreDownloader == IntPtr.Zero)
            {
                return;
            }
            // The value is passed through unchanged, with no range check on this side.
            SetPreDownloadSpeed(mPreDownloader, nSpeed);
        }
        //实现接口－－下载器的设置预下载并行链接数目操作
        public void PredSetPreDownloadSessionCount(uint nCount)
        {
            if (mPreDownloader == IntPtr.Zero)
            {
                return;
            }
            // The count is forwarded as given; this wrapper applies no minimum or maximum.
            SetPreDownloadSessionCount(mPreDownloader, nCount);
        }
        //实现接口－－下载器的设置版本号查询间隔操作
        public void PredSetGetVersionInterval(uint nSleepTime)
        {
            if (mPreDownloader == IntPtr.Zero)
            {
                return;
            }
            // The interval is forwarded unchanged; zero is not rejected here.
            SetGetVersionInterval(mPreDownloader, nSleepTime);
        }
    }
}
