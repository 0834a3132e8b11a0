/*
 * Keyboard shortcuts are checked every frame to open UI pieces. T adds a SelectGrade prefab under
 * the scene's UIRoot. Y calls GlobalView's CGI message display. U opens an OK/Cancel box, then
 * swaps its buttons' sprites.
 */
using UnityEngine;

public class Testt : MonoBehaviour {
    private static GlobalBox.onBoxResultDele dj = null;

    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.T))
        {
            UIRoot m_root = FindObjectOfType<UIRoot>();
            GameObject goPrefab = (GameObject)Resources.Load("Prefabs/SelectGrade");
            GameObject go = NGUITools.AddChild(m_root.transform.gameObject, goPrefab);
            go.transform.localPosition = new Vector3(-285.24f, 416.47f, 0f);
        }

        if(Input.GetKeyDown(KeyCode.Y))
        {
            GlobalView.Instance.MainShowCgiMsg();
        }

        if(Input.GetKeyDown(KeyCode.U))
        {
            GlobalBox.OnShowGameUI("向你发出对局邀请", (a) =>
            {
                // The callback returns true whatever argument it gets.
                return true;
            }, GlobalBox.EnumBoxType.OKCancel, "[3b5851]");
            // Find resolves the full hierarchy path under LogoutBox(Clone); if no such object
            // exists it returns null and GetComponent throws.
            GameObject.Find("LogoutBox(Clone)/Bg/Double_Btn/Cancel_Btn/Cancel_Btn").GetComponent<UISprite>().spriteName = "拒 绝";
            GameObject.Find("LogoutBox(Clone)/Bg/Double_Btn/Confirm_Btn/Confirm_Btn").GetComponent<UISprite>().spriteName = "同 意";
        }
    }

    void OnClick()
    {
    }
}
