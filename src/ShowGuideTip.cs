/*
 * Offers a rules tutorial when the player at view seat 0 has a nonzero guide flag, using an
 * OK/Cancel box. Either answer sends the guide-learn CGI request through finishGuide.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class ShowGuideTip : MonoBehaviour
{
    /// <summary>
    /// Created lazily with new on the first GetInstance call, then returned on every later call.
    /// </summary>
    public static ShowGuideTip m_instance;
    private GameObject temp;
    public ShowGuideTip()
    {
    }

    public static ShowGuideTip GetInstance()
    {
        if (null == m_instance)
        {
            m_instance = new ShowGuideTip();
        }
        return m_instance;
    }


// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void showGuideSceneChoice()
    {
        if ((int) PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGuide != 0)
        {
            BaseBox.onBoxResultDele dele = new BaseBox.onBoxResultDele(BoxDele);
            MessageBox.ShowBox(temp, "提示", "您是否需要进行简单的围棋规则学习?", (BaseBox.onBoxResultDele) dele,
                              BaseBox.EnumBoxType.OKCancel, 0, BaseBox.OnLabelChooseState.TextLabel, 10, false);
        }
    }

    /// <summary>
    /// OK also closes any open RegisterView, opens the guide scene and clears the register-view
    /// flag in AppData. Other button values do nothing, and the method returns true each time.
    /// </summary>
    private bool BoxDele(BaseBox.EnumButtonClick result)
    {
        if(result == BaseBox.EnumButtonClick.Cancel)
        {
            finishGuide();
        }
        else if(result == BaseBox.EnumButtonClick.OK)
        {
            if(RegisterView.Instance != null)
            {
                RegisterView.Instance.Close();
            }
            finishGuide();
            SceneManager.Instance.CreatScene("ScenePrefab/GuideScene");
            SingletonBase<AppData>.instance.SetShowRegisterView(false);
        }
        return true;
    }

    /// <summary>
    /// Marshals the request from CGIMaker.GuideLearnMake into unmanaged memory, sends it, and frees
    /// the buffer.
    /// </summary>
    public void finishGuide()
    {
        RenviNor.U2TMsgCGIReq stGIReq = CGIMaker.GuideLearnMake();

        var size = Marshal.SizeOf(stGIReq);
        var ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(stGIReq, ptr, false);

        int result = TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);

    }
}
