using System.Collections.Generic;
using System.Xml;

/// <summary>
/// The ads of the hall's banner, in the order they are shown: one per AdInfo element under
/// Root/AdList of the downloaded config file (CommonInfo.xml); empty when the file has none.
/// </summary>
public class AdDataManager : SingletonBase<AdDataManager>
{
	public List<AdData> AdDataList = new List<AdData>();

	public void Init(string path)
	{
		AdDataList.Clear();
		try
		{
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			document.Load(path);
			foreach (XmlNode node in document.SelectNodes("//Root/AdList/AdInfo"))
			{
				AdDataList.Add(new AdData());
			}
		}
		catch (System.Exception exception)
		{
			Log.Info("AdDataManager.Init failed: " + exception.Message);
		}
	}
}
