/*
 * Defines the apollo library-name constant used by P/Invoke declarations and a factory that
 * creates a native-backed data manager, initializes it from an ASCII config string and later tears
 * it down.
 */
using System.Text;

namespace IIPSMobile
{
    public class IIPSPluginName
    {
        public const string pluginName = "apollo";
    }
	/// <summary>
	/// 数据库基础组件,提供给游戏层创建DataManager的接口
	/// </summary>
    public class IIPSMobileData
    {
        /// <summary>
        /// 创建DataManager
        /// </summary>
        /// <param name="config">config是一个"{人字结构}"格式struct字符串,
        /// 格式见IIPSMobileDataManager</param>
        /// <returns>IIPSMobileDataMgr manager,null表示失败</returns>
        public IIPSMobileDataMgrInterface CreateDataMgr(string config)
        {
            // create
            IIPSMobileDataManager manager = new IIPSMobileDataManager();
            manager.CreateCppDataManager();
            // ASCII encoding gives one byte per char, so the length matches the byte count;
            // non-ASCII chars are replaced, and a null config throws here.
            bool ok = manager.Init((uint)config.Length, Encoding.ASCII.GetBytes(config));
            if(!ok)
            {
                return null;
            }
            return manager;
        }

        /// <summary>
        /// 删除DataManager
        /// </summary>
        /// <param name="dMgr">IIPSMobileDataMgr DataManager</param>
        public void DeleteDataMgr(IIPSMobileDataMgrInterface dMgr)
        {
            // A different interface implementation makes this cast throw; null passes the cast and
            // is skipped.
            IIPSMobileDataManager manager = (IIPSMobileDataManager)dMgr;
            if (manager != null)
            {
                // Uninit runs before the native manager is deleted.
                manager.Uninit();
                manager.DeleteCppDataManager();
            }
        }
    };
}
