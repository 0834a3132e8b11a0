/*
 * Connects a native pre-download callback object in the apollo library to a managed
 * IIPSMobileDataPreDownloadCallBackInterface implementation. The constructor wraps the
 * implementation in a GCHandle. CreateCppDataPredownloaderoCallBack passes that handle pointer and
 * five static delegates to native code and stores the returned native object in mCallBack. Each
 * static callback turns its first argument back into the implementation, copies any struct
 * argument into managed memory, and forwards the event. DeleteCppDataPredownloaderoCallBack or the
 * finalizer frees the handle and destroys the native object.
 */
namespace IIPSMobile
{
    using System;
    using System.Runtime.InteropServices;

    public class DataPredownloaderCallBack
    {
        internal delegate void OnGetNewPreDownloadInfoFunc(IntPtr callback, IntPtr newVersionInfo);
        internal delegate void OnPreDownloadErrorFunc(IntPtr callback, UInt32 errorCode);
        internal delegate void OnPreDownloadProgressFunc(IntPtr callback, UInt32 currentSize, UInt32 totalSize);
        internal delegate void OnPreDownloadSuccessFunc(IntPtr callback, IntPtr newVersion);
        internal delegate void OnPreDownloadStopSuccessFunc(IntPtr callback);

        [DllImport ("apollo")]
        private static extern IntPtr CreateDataPredownloaderCallBack(OnGetNewPreDownloadInfoFunc onGetNewPreDownloadInfoFunc,
                                                               OnPreDownloadProgressFunc onPreDownloadProgressFunc, 
                                                               OnPreDownloadErrorFunc onPreDownloadErrorFunc,
                                                               OnPreDownloadSuccessFunc onPreDownloadSuccessFunc,
                                                               OnPreDownloadStopSuccessFunc onPreDownloadStopSuccess,
                                                               IntPtr callback);
    
        [DllImport ("apollo")]
        private static extern void DestroyDataPredownloaderCallBack(IntPtr callback);

        [DllImport ("apollo")]
        private static extern IntPtr GetDataPredownloaderCallBackGCHandle(IntPtr callback);

        /// <summary>
        /// Every callback overwrites this with the target decoded from its own argument and then
        /// uses it, so it only holds the most recently called implementation.
        /// </summary>
        static IIPSMobileDataPreDownloadCallBackInterface mImpCB;

        /// <summary>
        /// A Normal handle keeps the implementation reachable without pinning it, so this value is
        /// a handle cookie, not the object's address.
        /// </summary>
        private IntPtr pManagedObject = IntPtr.Zero;
        /// <summary>
        /// Zero means no native object exists, and both teardown paths skip their work in that
        /// case.
        /// </summary>
        public IntPtr mCallBack = IntPtr.Zero;

        // Static references keep the delegates handed to native code reachable for the process lifetime.
        private static readonly OnGetNewPreDownloadInfoFunc mOnGetNewPreDownloadInfoFunc = OnGetNewPreDownloadInfo;
        private static readonly OnPreDownloadProgressFunc mOnPreDownloadProgressFunc = OnPreDownloadProgress;
        private static readonly OnPreDownloadErrorFunc mOnPreDownloadErrorFunc = OnPreDownloadError;
        private static readonly OnPreDownloadSuccessFunc mOnPreDownloadSuccessFunc = OnPreDownloadSuccess;
        private static readonly OnPreDownloadStopSuccessFunc mOnPreDownloadStopSuccessFunc = OnPreDownloadStopSuccess;

        public DataPredownloaderCallBack(IIPSMobileDataPreDownloadCallBackInterface imp)
        {
            // The handle stays allocated until a teardown path frees it, using the pointer read
            // back from the native object.
            pManagedObject = GCHandle.ToIntPtr(GCHandle.Alloc(imp, GCHandleType.Normal));
        }

        ~DataPredownloaderCallBack()
        { 
            // These are the same steps as DeleteCppDataPredownloaderoCallBack, so after an
            // explicit delete the zeroed field makes this a no-op.
            if (mCallBack != IntPtr.Zero)
            {
                // The handle must be read from the native object before
                // DestroyDataPredownloaderCallBack is called, because that call releases
                // mCallBack.
                IntPtr handle = GetDataPredownloaderCallBackGCHandle(mCallBack);
                GCHandle.FromIntPtr(handle).Free();
                DestroyDataPredownloaderCallBack(mCallBack);
                mCallBack = IntPtr.Zero;
            }
        }

        public void CreateCppDataPredownloaderoCallBack ()
        {
            // The delegates come from the static fields, so the same instances are handed over on
            // every call.
            mCallBack = CreateDataPredownloaderCallBack(mOnGetNewPreDownloadInfoFunc,
                                                           mOnPreDownloadProgressFunc,
                                                           mOnPreDownloadErrorFunc,
                                                           mOnPreDownloadSuccessFunc,
                                                            mOnPreDownloadStopSuccessFunc,
                                                           pManagedObject);
        }
        public void DeleteCppDataPredownloaderoCallBack()
        {
            if (mCallBack != IntPtr.Zero)
            {
                // The handle is freed before the native object is destroyed, and the field is
                // zeroed so a later call or the finalizer cannot free it twice.
                IntPtr handle = GetDataPredownloaderCallBackGCHandle(mCallBack);
                GCHandle.FromIntPtr(handle).Free();
                DestroyDataPredownloaderCallBack(mCallBack);
                mCallBack = IntPtr.Zero;
            }
        }

        [MonoPInvokeCallback(typeof(OnGetNewPreDownloadInfoFunc))]
        public static void OnGetNewPreDownloadInfo (IntPtr callback, IntPtr newVersionInfo)
        {
            // GCHandle.FromIntPtr needs the handle pointer created in the constructor, which
            // native code passes back as the first argument.
            mImpCB = (IIPSMobileDataPreDownloadCallBackInterface)GCHandle.FromIntPtr (callback).Target;
            // PtrToStructure copies the native data into a new managed struct, so the
            // implementation receives a copy that does not refer to native memory.
            NEWPREDOWNLOADINFO newlogin = (NEWPREDOWNLOADINFO)Marshal.PtrToStructure (newVersionInfo, typeof(NEWPREDOWNLOADINFO));
            mImpCB.OnGetNewPreDownloadInfo (newlogin);
        }
        [MonoPInvokeCallback(typeof(OnPreDownloadProgressFunc))]
        public static void OnPreDownloadProgress (IntPtr callback, UInt32 currentSize, UInt32 totalSize)
        {
            mImpCB = (IIPSMobileDataPreDownloadCallBackInterface)GCHandle.FromIntPtr (callback).Target;
            // Both sizes are forwarded unchanged as unsigned 32-bit values.
            mImpCB.OnPreDownloadProgress (currentSize, totalSize);
        }
        [MonoPInvokeCallback(typeof(OnPreDownloadErrorFunc))]
        public static void OnPreDownloadError (IntPtr callback, UInt32 errorCode)
        {
            mImpCB = (IIPSMobileDataPreDownloadCallBackInterface)GCHandle.FromIntPtr (callback).Target;
            // The native error code is forwarded unchanged.
            mImpCB.OnPreDownloadError (errorCode);
        }
        [MonoPInvokeCallback(typeof(OnPreDownloadSuccessFunc))]
        public static void OnPreDownloadSuccess (IntPtr callback, IntPtr newVersion)
        {
            mImpCB = (IIPSMobileDataPreDownloadCallBackInterface)GCHandle.FromIntPtr (callback).Target;
            // As with the info struct, the version data is copied into a managed PREAPPVERSION
            // before it is forwarded.
            PREAPPVERSION predownload = (PREAPPVERSION)Marshal.PtrToStructure (newVersion, typeof(PREAPPVERSION));
            mImpCB.OnPreDownloadSuccess (predownload);
        }
        [MonoPInvokeCallback(typeof(OnPreDownloadStopSuccessFunc))]
        public static void  OnPreDownloadStopSuccess(IntPtr callback)
        {
            mImpCB = (IIPSMobileDataPreDownloadCallBackInterface)GCHandle.FromIntPtr (callback).Target;
            // This event has no payload, so only the implementation lookup is needed.
            mImpCB.OnPreDownloadStopSuccess();
        }
    }
}
