/*
 * A share panel that lets the user pick one of four share targets. OnInit wires the cancel button
 * and four buttons named "1" to "4" under "Bg". ClickShare parses the clicked button's name as the
 * share type. For picture shares it first writes the panel's texture to a PNG file and shares that
 * file through ShareData. Otherwise it shares the title, content and URL that ShareData holds.
 * Either way it then calls JueyiData.GoShare and closes the panel.
 */
using UnityEngine;
using System.IO;
using System;
using Apollo;
using Debug = System.Diagnostics.Debug;

public class SharePanel : UIBase
{

    private UITexture texture;
    private string strFilName = string.Empty;
    public override string UIName
    {
        get
        {
            return "SharePanel";
        }
    }


    public override void OnEscapeKeyBack()
    {
        ClickCancel(null);
    }

    // Use this for initialization
    void Start()
    {
 
    }

    public override void OnInit()
    {
        texture = Find<UITexture>("shareTexture");
        UIEventListener.Get(transform.Find("Bg/shareCancell").gameObject).onClick = ClickCancel;
        // Buttons are looked up by the names "1" to "4", which ClickShare turns back into
        // LinkShareType values.
        for (int i = 0; i < 4; i++)
        {
            UIEventListener.Get(transform.Find("Bg/"+(i+1)).gameObject).onClick = ClickShare;
        }
    }

    public override void OnShow()
    {
        base.OnShow();
        // The isTexture flag set by ShareData.Share decides whether the picture preview is shown.
        if (ShareData.instance.isTexture)
        {
            texture.gameObject.SetActive(true);
        }
        else
        {
             texture.gameObject.SetActive(false);
        }
    }



    void SaveTexture()
    {
        // A name built from the current ticks gives each save its own file. The name is stored in
        // AppData and read back to build the full path.
        string name = DateTime.Now.Ticks + ".png";
        Log.Info("mName" + name);
        AppData.instance.SetSnsName(name);
        strFilName = FileManager.GetSNSShareFilePath() + AppData.instance.GetSnsName();
            // The cast throws InvalidCastException unless mainTexture is a Texture2D.
            Texture2D texture2d = (Texture2D)texture.mainTexture;
            byte[] bytes = texture2d.EncodeToPNG();
            File.WriteAllBytes(strFilName, bytes);


    }

    void ClickShare(GameObject go)
    {
        // int.Parse throws FormatException if a button's name is not a number.
        int shareType = int.Parse(go.name);
        if (ShareData.instance.isTexture)
        {
            // SaveTexture writes the picture and sets strFilName, the file that ShareTexture sends.
            SaveTexture();
            ShareData.instance.ShareTexture(shareType, strFilName);
        }
        else
        {
            //分享文字
            string title = ShareData.instance.shareTitle;
            string content = ShareData.instance.shareContent;
            string url = ShareData.instance.shareUrl;
            ApolloCommon.instance.ShareCommonURL(shareType, title, content, url);

        }
        JueyiData.instance.GoShare();

        // Closes the panel through UIManager.Back, the same way cancel and the escape key do.
        ClickCancel(null);
    }

    void ClickCancel(GameObject go)
    {
        UIManager.instance.Back();
    }

    // Update is called once per frame
    void Update()
    {


    }
}
