// Stand-in for the native data manager of the IIPSMobile SDK (the C++ side that src/IIPSMobile
// wraps). There is no native library here, so a manager cannot be initialised: Init fails and
// IIPSMobileData.CreateDataMgr answers null, as it does when creation fails.
using System;

namespace IIPSMobile
{
    public interface IIPSMobileDownloaderInterface { }

    public interface IIPSMobileDataQueryInterface { }

    public class IIPSMobileDataManager : IIPSMobileDataMgrInterface
    {
        private const uint NoNativeLibrary = 1;

        public void CreateCppDataManager() { }

        public bool Init(uint configLength, byte[] config) { return false; }

        public void Uninit() { }

        public void DeleteCppDataManager() { }

        public IIPSMobileDataReaderInterface GetDataReader() { return null; }

        public IIPSMobileDownloaderInterface GetDataDownloader(bool openProgressCallBack = false) { return null; }

        public IIPSMobileDataQueryInterface GetDataQuery() { return null; }

        public IIPSMobileDataPreDownloaderInterface GetDataPreDownloader() { return null; }

        public UInt32 MgrGetDataMgrLastError() { return NoNativeLibrary; }

        public UInt64 MgrGetMemorySize() { return 0; }

        public bool PollCallBack() { return false; }
    }
}
