/*
 * Displays the collected log lines on screen, newest at the bottom, by filling a growing pool of
 * labels cloned from one template label. It listens for ShowLogInfo, which carries RalmevelLog's
 * full message list. Its visibility follows RalmevelLog.isShowInfoInScr at start.
 */
using System.Collections.Generic;
using UnityEngine;

public class LogPanel : MonoBehaviour
{
    private List<string> listInfo;
    List<UILabel> listLable;
    int H;
    bool isShow;

    void Start()
    {
        SingletonBase<EventManager>.instance.Register(WEventType.ShowLogInfo, ShowLogInfo);
        H = Screen.height;
        listInfo = new List<string>();
        listLable = new List<UILabel>();
        listLable.Add(transform.Find("GameObject/Label").GetComponent<UILabel>());
        gameObject.SetActive(RalmevelLog.isShowInfoInScr);
    }
    void ShowLogInfo(object[] data)
    {
        listInfo = (List<string>)data[0];
        int count = listInfo.Count;

        int i = 0;
        int currY = 0;
        // Walks the messages newest first, and each label after the first is raised by its own
        // height. With 20-unit labels, the newest sits at 0, the next at 20, then 40, stopping
        // once the offset passes the screen height.
        for (int t = count - 1; t >= 0; t--)
        {
            if (currY > H)
            {
                return;
            }
            if (i >= listLable.Count)
            {
                UILabel newLable = AddLable();
                listLable.Add(newLable);
            }
            listLable[i].text = listInfo[t];
            if (i != 0)
            {
                currY += listLable[i].height;
            }
            listLable[i].transform.localPosition = new Vector3(-145f, currY);
            i++;
        }
    }

    UILabel AddLable()
    {
        GameObject newLable = Instantiate(listLable[0].gameObject) as GameObject;
        UILabel tr = newLable.GetComponent<UILabel>();
        tr.transform.SetParent(listLable[0].transform.parent);
        tr.transform.localScale = Vector3.one;
        return tr;
    }

    void OnDestroy()
    {
        SingletonBase<EventManager>.instance.UnRegister(WEventType.ShowLogInfo, ShowLogInfo);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.A))
        {
            RalmevelLog.ShowLog("aaaa");
        }
        if (Input.GetKeyDown(KeyCode.B))
        {
            RalmevelLog.ShowLog("bbbb");
        }
    }
}
