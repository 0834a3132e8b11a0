/*
 * Keeps an in-memory map of strings keyed by a domain name joined with whichever of the four
 * optional parts are non-null, each appended after "_". Exist, Remove, Read and Write each rebuild
 * that key the same way, so a value is found only when the same parts are passed again. Read and
 * Remove use Exist for the lookup, and each call writes its key to the Unity log.
 */
using System.Collections.Generic;

public class DNSCache: Apollo.IApolloDNSCache
{
	private Dictionary<string, string> mCacheDataMap;

	public DNSCache()
	{
		mCacheDataMap = new Dictionary<string, string>();
	}

	public bool Exist(string domainName, string OId = null, string SId = null, string version = null, string userData = null)
	{
		if (domainName.Length == 0)
		{
			return false;
		}

		// Null parts are skipped rather than kept as empty slots, so only the order of the
		// non-null values counts: ("a", "x", null) and ("a", null, "x") both give the key "a_x".
		if (OId != null)
		{
			domainName = domainName + "_" + OId;
		}

		if (SId != null)
		{
			domainName = domainName + "_" + SId;
		}

		if (version != null)
		{
			domainName = domainName + "_" + version;
		}

		if (userData != null)
		{
			domainName = domainName + "_" + userData;
		}

		Log("Exist: domainName is " + domainName);
		if (mCacheDataMap.ContainsKey(domainName))
		{
			return true;
		}

		return false;
	}

	public  bool Remove(string domainName, string OId = null, string SId = null, string version = null, string userData = null)
	{
		if (domainName.Length == 0)
		{
			return false;
		}
		
		if (OId != null)
		{
			domainName = domainName + "_" + OId;
		}
		
		if (SId != null)
		{
			domainName = domainName + "_" + SId;
		}
		
		if (version != null)
		{
			domainName = domainName + "_" + version;
		}
		
		if (userData != null)
		{
			domainName = domainName + "_" + userData;
		}

		Log("Remove: domainName is " + domainName);
		// The key is already complete here, so Exist is called with no parts and appends nothing
		// more.
		if (Exist(domainName))
		{
			mCacheDataMap.Remove(domainName);
			return true;
		}

		return false;
	}

	public bool Read(string domainName, string OId, string SId, string version, string userData, ref string buffer)
	{
		// Exist builds its own key from the same parts; the concatenation below repeats it only to
		// index the map.
		if (domainName.Length == 0 || !Exist(domainName, OId, SId, version, userData))
		{
			return false;
		}
		
		if (OId != null)
		{
			domainName = domainName + "_" + OId;
		}
		
		if (SId != null)
		{
			domainName = domainName + "_" + SId;
		}

		if (version != null)
		{
			domainName = domainName + "_" + version;
		}
		
		if (userData != null)
		{
			domainName = domainName + "_" + userData;
		}

		Log("Read: domainName is " + domainName);
		buffer = mCacheDataMap[domainName];
		return true;
	}

	public bool Write(string domainName, string OId, string SId, string version, string userData, string buffer)
	{
		if (domainName.Length == 0)
		{
			return false;
		}
		
		if (OId != null)
		{
			domainName = domainName + "_" + OId;
		}
		
		if (SId != null)
		{
			domainName = domainName + "_" + SId;
		}

		if (version != null)
		{
			domainName = domainName + "_" + version;
		}
		
		if (userData != null)
		{
			domainName = domainName + "_" + userData;
		}

		Log("Write: domainName is " + domainName);
		Log("Write: cache data is " + buffer);

		// Writing to an existing key replaces its value, so Write returns true whenever the domain
		// name is non-empty.
		if (!mCacheDataMap.ContainsKey(domainName)) 
		{
			mCacheDataMap.Add(domainName, buffer);
		}
		else
		{
			mCacheDataMap[domainName] = buffer;
		}

		return true;
	}

	private void Log(string strLog)
	{
		if (strLog.Length == 0)
		{
			return;
		}
		UnityEngine.Debug.Log("DNSCache::" + strLog);
	}
}
