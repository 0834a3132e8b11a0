using System;

namespace IIPSMobile
{
	/// <summary>
	/// IIPSMobil数据管理空间接口
	/// </summary>
	public interface IIPSMobileDataMgrInterface
	{
		/// <summary>
		/// C#读取数据接口对象
		/// </summary>
		/// <returns></returns>
		IIPSMobileDataReaderInterface GetDataReader();
		/// <summary>
		/// C#下载数据接口对象
		/// </summary>
		IIPSMobileDownloaderInterface GetDataDownloader(bool openProgressCallBack=false);
		/// <summary>
		/// C#查询接口对象
		/// </summary>
		IIPSMobileDataQueryInterface GetDataQuery();

		/// <summary>
		/// C#预下载接口对象
		/// </summary>
		IIPSMobileDataPreDownloaderInterface GetDataPreDownloader();

		/// <summary>
		/// 获取数据管理最后一次错误代码
		/// </summary>
		/// <returns>0 表示成功 否则失败</returns>
		UInt32 MgrGetDataMgrLastError();
		/// <summary>
		/// 获取内存信息，调试使用
		/// </summary>
		/// <returns>内存大小，成功0， -1 失败</returns>
		UInt64 MgrGetMemorySize();
		//! 该函数主要是回调另一个线程CAPI的函数
		//! @return 如果返回值为true表示本函数有执行任何的回调，如果false则没有执行回调
		bool PollCallBack();
	}
}
