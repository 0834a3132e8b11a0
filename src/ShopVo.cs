/*
 * ItemInfo is a plain data holder for one shop entry, with one property per private field.
 * ShopItemList is a lazily created shared instance that reads a shop XML file through
 * GetStartReadData. Items under BuyBeanPageData fill goodList and items under IOSDiamondPageData
 * fill IosCoinList, and each entry then gets a sprite name from its position. GetIOSItemInfoByID
 * finds an iOS entry by any of its three platform product ids.
 */
using System;
using System.IO;
using System.Xml;

using System.Collections.Generic;

using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using UnityEngine;
/// <summary>
/// GetStartReadData sets only the discount, label, count, price type, both prices, category and the
/// three platform ids, plus name and proportion for bean items. All other fields keep their
/// defaults unless other code sets them.
/// </summary>
public class ItemInfo
{
	private String strQQProductID;
	private String strWXProductID;
	private String strGuestProductID;
	/// <summary>
	/// Categories 0 and 1 are the two values InvetoryItemView labels, as game coin and as recharge
	/// credits.
	/// </summary>
	private int    nCategory = 0;
    private int    nPrice = 0;
    private int    nOriginalPrice = 0;
    private int    nPriceType = 0;
    private int    nProductNum = 0;
    private int    nLabel = 0; 
    /// <summary>
    /// Shown by InvetoryItemView as the bonus amount in the item description.
    /// </summary>
    private int    nDisCount = 0;
    /// <summary>
    /// The loader stores a sprite name here, such as "gold1" or "daimend1", and InvetoryItemView
    /// uses it as the sprite name.
    /// </summary>
    private string strIconURL;
    private string url;
    private string saveImgName;
    private int cuXiaoTipsValue=0;
    private int cuXiaoValue=0;
    private int showMarqueeValue=0;
    private int showIntervalValue=0;
    private int showDurationValue=0;
    private string marqueeText;
    private string strName;
    private string strDescribe;
    private int    nGetType = 0;
    private int    nHot = 0;
    private int    nSalePromote = 0;
    private int    nPrimeCost = 0;
    private int    nCharm = 0;
    private int    nDate = 0;
	private String strProductID;
    private string proportion;
	
	public string StrQQProductID
	{
		get {return strQQProductID;}
		set {strQQProductID = value;}
	}
	public string StrWXProductID
	{
		get {return strWXProductID;}
		set {strWXProductID = value;}
	}
	public string StrGuestProductID
	{
		get {return strGuestProductID;}
		set {strGuestProductID = value;}
	}
    public int NCategory
	{
        get { return nCategory; }
		set {nCategory = value;}
	}
    public int NPrice
	{
        get { return nPrice; }
		set {nPrice = value;}
	}
    public int NOriginalPrice
	{
        get { return nOriginalPrice; }
		set {nOriginalPrice = value;}
	}
    public int NPriceType
	{
        get { return nPriceType; }
		set {nPriceType = value;}
	}
    public int NProductNum
	{
        get { return nProductNum; }
		set {nProductNum = value;}
	}
    public int NLabel
	{
        get { return nLabel; }
		set {nLabel = value;}
	}
    public int NDisCount
	{
        get { return nDisCount; }
		set {nDisCount = value;}
	}
    public String StrIconURL
    {
        get { return strIconURL; }
        set { strIconURL = value; }
    }
    public String Url
    {
        get { return url; }
        set { url = value; }
    }
    public String SaveImgName
    {
        get { return saveImgName; }
        set { saveImgName = value; }
    }
    public int CuXiaoTipsValue
    {
        get { return cuXiaoTipsValue; }
        set { cuXiaoTipsValue = value; }
    }
    public int CuXiaoValue
    {
        get { return cuXiaoValue; }
        set { cuXiaoValue = value; }
    }
    public int ShowMarqueeValue
    {
        get { return showMarqueeValue; }
        set { showMarqueeValue = value; }
    }
    public int ShowIntervalValue
    {
        get { return showIntervalValue; }
        set { showIntervalValue = value; }
    }
    public int ShowDurationValue
    {
        get { return showDurationValue; }
        set { showDurationValue = value; }
    }
    public String MarqueeText
    {
        get { return marqueeText; }
        set { marqueeText = value; }
    }


    public string StrName
	{
		get { return strName; }
		set {strName = value;}
	}
    public string StrDescribe
	{
		get { return strDescribe; }
		set {strDescribe = value;}
	}
    public int NGetType
	{
        get { return nGetType; }
		set {nGetType = value;}
	}
    public int NHot
	{
        get { return nHot; }
		set {nHot = value;}
	}
    public int NSalePromote
	{
        get { return nSalePromote; }
		set {nSalePromote = value;}
	}
    public int NPrimeCost
	{
        get { return nPrimeCost; }
		set {nPrimeCost = value;}
	}
    public int NCharm
	{
        get { return nCharm; }
		set {nCharm = value;}
	}
    public int NDate
	{
        get { return nDate; }
		set {nDate = value;}
	}
	public string StrProductID
	{
		get {return strProductID;}
		set {strProductID = value;}
	}
    public string Proportion
    {
        get { return proportion; }
        set { proportion = value; }
    }

    
}

public class ShopItemList
{
    /// <summary>
    /// Created on the first GetInstance call and shared after that; the public constructor still
    /// allows separate instances.
    /// </summary>
    private static ShopItemList instance;
    public ShopItemList()
    {
    }

    public static ShopItemList GetInstance()
    {
        if (instance == null)
        {
            instance = new ShopItemList();
        }
        return instance;
    }
    /// <summary>
    /// Path of the last file passed to GetStartReadData.
    /// </summary>
    private string m_FileName;
    public List<ItemInfo> goodList = new List<ItemInfo>();


    /// <summary>
    /// Empties only goodList; IosCoinList keeps its entries.
    /// </summary>
    public void RemoveAll()
    {
        goodList.Clear();
    }

    public List<ItemInfo> IosCoinList = new List<ItemInfo>();

    /// <summary>
    /// A missing file is not an error: both lists keep what they already held.
    /// </summary>
    public void GetStartReadData(string pathText)
    {
        m_FileName = pathText;
        XmlDocument doc = new XmlDocument();
        // With no resolver, external DTDs and entities referenced by the file are not fetched.
        doc.XmlResolver = null;
        if (File.Exists(m_FileName))
        {
            doc.Load(m_FileName);
            // The double slash matches BuyBeanPageData elements at any depth, so every item under
            // any of them is read in document order.
            XmlNodeList nl = doc.SelectNodes("//BuyBeanPageData/item");
            // The list is cleared only when the file has at least one bean item; a file without
            // bean items leaves the previous goodList in place.
            if (nl.Count > 0)
            {
                goodList.Clear();
                foreach (XmlElement ev in nl)
                {

                    ItemInfo tmpProperty1 = new ItemInfo();
                    // A non-numeric or absent value makes int.Parse throw FormatException, which
                    // stops the load and leaves the list cleared and only partly refilled.
                    tmpProperty1.NDisCount = int.Parse(ev.GetAttribute("nDiscount"));
                    tmpProperty1.NLabel = int.Parse(ev.GetAttribute("nLabel"));
                    tmpProperty1.NProductNum = int.Parse(ev.GetAttribute("nProductNum"));
                    tmpProperty1.NPriceType = int.Parse(ev.GetAttribute("nPriceType"));
                    tmpProperty1.NOriginalPrice = int.Parse(ev.GetAttribute("nOriginalPrice"));
                    tmpProperty1.NPrice = int.Parse(ev.GetAttribute("nPrice"));
                    tmpProperty1.NCategory = int.Parse(ev.GetAttribute("nCategory"));
                    tmpProperty1.StrGuestProductID = ev.GetAttribute("strGuestProductID");
                    tmpProperty1.StrWXProductID = ev.GetAttribute("strWXProductID");
                    tmpProperty1.StrQQProductID = ev.GetAttribute("strQQProductID");
                    tmpProperty1.StrName = ev.GetAttribute("name");
                    tmpProperty1.Proportion = ev.GetAttribute("proportion");
                    goodList.Add(tmpProperty1);
                }
                // Icons follow list position: the third bean item gets "gold3", so reordering the
                // XML changes which sprite an item shows.
                for (int i = 0; i < goodList.Count; i++)
                {
                    goodList[i].StrIconURL = "gold" + (i + 1);
                }
            }
            // Read independently of the bean section, so a file can update either list on its own.
            XmlNodeList nl1 = doc.SelectNodes("//IOSDiamondPageData/item");
            if (nl1.Count > 0)
            {

                IosCoinList.Clear();
                foreach (XmlElement ev in nl1)
                {

                    // iOS entries are not given a name or proportion.
                    ItemInfo tmpProperty1 = new ItemInfo();
                    tmpProperty1.NDisCount = int.Parse(ev.GetAttribute("nDiscount"));
                    tmpProperty1.NLabel = int.Parse(ev.GetAttribute("nLabel"));
                    tmpProperty1.NProductNum = int.Parse(ev.GetAttribute("nProductNum"));
                    tmpProperty1.NPriceType = int.Parse(ev.GetAttribute("nPriceType"));
                    tmpProperty1.NOriginalPrice = int.Parse(ev.GetAttribute("nOriginalPrice"));
                    tmpProperty1.NPrice = int.Parse(ev.GetAttribute("nPrice"));
                    tmpProperty1.NCategory = int.Parse(ev.GetAttribute("nCategory"));
                    tmpProperty1.StrGuestProductID = ev.GetAttribute("strGuestProductID");
                    tmpProperty1.StrWXProductID = ev.GetAttribute("strWXProductID");
                    tmpProperty1.StrQQProductID = ev.GetAttribute("strQQProductID");
                    IosCoinList.Add(tmpProperty1);
                }
            }
            // Runs even when the file has no iOS items, renaming the kept entries the same way;
            // two entries become "daimend1" and "daimend2".
            for (int i = 0; i < IosCoinList.Count; i++)
            {
                IosCoinList[i].StrIconURL = "daimend" + (i + 1);
            }
        }
    }


    /// <summary>
    /// Scans IosCoinList in order and returns the first entry whose QQ, WeChat or guest id equals
    /// strId, or null when none does; goodList is not searched.
    /// </summary>
    public ItemInfo GetIOSItemInfoByID(string strId)
    {
        ItemInfo tmpProperty = null;
        foreach (ItemInfo it in IosCoinList)
        {
            if (it.StrQQProductID == strId || it.StrWXProductID == strId || it.StrGuestProductID == strId)
            {
                tmpProperty = it;
                break;
            }
        }
        return tmpProperty;
    }
}
