using System.IO;
using System.Xml;

/// <summary>
/// A settings file kept as an XML document with the root element "setting". The constructor
/// loads the file when it exists (Init(true)), else starts an empty document (Init(false)).
/// SetElement writes a value at a path of element names, creating the missing ones; Save writes
/// the document back to the file.
/// </summary>
public abstract class XmlBase
{
	protected XmlDocument m_XmlDoc = new XmlDocument();

	protected string m_strFileName;

	public XmlBase(string strFileName)
	{
		m_strFileName = strFileName;
		bool bExist = File.Exists(strFileName);
		if (bExist)
		{
			try
			{
				m_XmlDoc.Load(strFileName);
			}
			catch (XmlException exception)
			{
				Log.Info("XmlBase load failed, starting empty: " + exception.Message);
				bExist = false;
			}
		}
		if (!bExist || m_XmlDoc.DocumentElement == null)
		{
			m_XmlDoc = new XmlDocument();
			m_XmlDoc.AppendChild(m_XmlDoc.CreateXmlDeclaration("1.0", "utf-8", null));
			m_XmlDoc.AppendChild(m_XmlDoc.CreateElement("setting"));
			bExist = false;
		}
		Init(bExist);
	}

	public abstract void Init(bool bExist);

	/// <summary>
	/// xpath is a path of element names such as "/setting/music" or "/setting/gamerule1/komi".
	/// </summary>
	protected void SetElement(string xpath, string value)
	{
		XmlNode node = m_XmlDoc;
		foreach (string name in xpath.Split(new char[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries))
		{
			XmlNode child = node.SelectSingleNode(name);
			if (child == null)
			{
				child = m_XmlDoc.CreateElement(name);
				node.AppendChild(child);
			}
			node = child;
		}
		node.InnerText = value;
	}

	protected void Save()
	{
		string dir = Path.GetDirectoryName(m_strFileName);
		if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
		{
			Directory.CreateDirectory(dir);
		}
		m_XmlDoc.Save(m_strFileName);
	}
}
