/*
 * Holds the payload for a custom-account login and the plugin that installs the native custom
 * account adapter. CustomAccountInitInfo serializes the app id, platform, open id and token list
 * in a fixed order, and ReadFrom mirrors that order. CustomAccountAdapter is a singleton whose
 * Install calls into the native apollo library and reports success. It returns null for both pay
 * response info and services.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

namespace Apollo
{
    public class CustomAccountInitInfo : ApolloBufferBase
    {
		public string AppId;
		public ApolloPlatform Platform;
		public string OpenId;
        private List<ApolloToken> tokenList = null;
        public CustomAccountInitInfo()
        {
            this.Platform = ApolloPlatform.None;
        }

        public CustomAccountInitInfo(string appid,ApolloPlatform platform,string openId,List<ApolloToken> tokenList)
        {
            this.AppId = appid;
            this.Platform = platform;
            this.OpenId = openId;
            this.tokenList = tokenList;
        }

        /// <summary>
        /// Creates the list on first access, so this getter never returns null, even after the
        /// default constructor or a null read.
        /// </summary>
        public List<ApolloToken> TokenList
        {
            get
            {
                if (tokenList == null)
                {
                    tokenList = new List<ApolloToken>();
                }

                return tokenList;
            }
        }

		override public void WriteTo(ApolloBufferWriter writer) {
			writer.Write(this.AppId);
			// Platform is boxed to object when written, while ReadFrom reads it back as
			// ApolloPlatform.
			writer.Write((object)this.Platform);
			writer.Write(this.OpenId);
			writer.Write<ApolloToken>(this.TokenList);
		}

		override public void ReadFrom(ApolloBufferReader reader) {
			reader.Read(ref this.AppId);
			reader.Read<ApolloPlatform>(ref this.Platform);
			reader.Read(ref this.OpenId);
			// Reads into the backing field directly rather than through the lazy TokenList getter.
			reader.Read<List<ApolloToken>>(ref this.tokenList);
		}
    }

    public class CustomAccountAdapter:PluginBase
    {
        public static CustomAccountAdapter Instance = new CustomAccountAdapter();

        private CustomAccountAdapter()
        {

        }

		/// <summary>
		/// Always returns true, because the native install call returns no result to check.
		/// </summary>
		override public bool Install() 
		{
			apollo_custom_account_adapter_install ();
			return true;
		}

        public override string GetPluginName()
        {
            return "Custom";
        }

        public override ApolloBufferBase CreatePayResponseInfo(int action)
        {
            return null;
        }

        public override IApolloServiceBase GetService(int serviceType)
        {
            return null;
        }

		[DllImport("apollo", CallingConvention = CallingConvention.Cdecl)]
		extern static void apollo_custom_account_adapter_install();
    }
}
