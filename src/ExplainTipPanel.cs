/*
 * Renders a titled list of explanation sections, each a heading followed by numbered entries,
 * inside a pooled set of item objects laid out top to bottom. Content arrives through the
 * ShowExplain event. ShowTip reuses existing items, clones more from the first item when needed,
 * and hides any extras. It fills each item with ShowItem and places it below the previous one
 * using GetPosy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ExplainTipPanel : UIBase
{
    private GameObject explainItem;
    private List<GameObject> explainItems;
    private GameObject CloseBtn;
    private UILabel titleLable;

    public override string UIName
    {
        get { return UIType.ExplainTipPanel; }
    }

    public override void OnEscapeKeyBack()
    {
        ClickColose(null);
    }

    public override void OnInit()
    {
        base.OnInit();

        explainItem = FindGameObject("Item");

        CloseBtn = FindGameObject("Close");
        UIEventListener.Get(CloseBtn).onClick = ClickColose;
        explainItems = new List<GameObject>();
        explainItems.Add(explainItem);

        titleLable = Find<UILabel>("titlelable");
        // Registered directly on EventManager rather than through RegisterEvent, so UIBase.OnHide
        // does not remove this listener and it survives hide and show cycles. Only OnDelete
        // removes it.
        SingletonBase<EventManager>.instance.Register(WEventType.ShowExplain, ShowTip);

    }

   

    /// <summary>
    /// 关闭
    /// </summary>
    /// <param name="go"></param>
    void ClickColose(GameObject go)
    {
        SingletonBase<UIManager>.instance.Back();
    }

    /// <summary>
    /// 显示
    /// </summary>
    /// <param name="data"></param>
    void ShowTip(object[] data)
    {
        // Expected payload: data[0] is a List<List<string>> of sections, and the optional data[1]
        // is the title string. Without a title, the label keeps its previous text.
        if (data == null || data.Length <= 0)
        {
            return;
        }
        
        if (data.Length > 1)
        {
            string title = (string)data[1];
            titleLable.text = title;
        }

        List<List<string>> tips = (List<List<string>>)data[0];

        // When there are more sections than pooled items, every existing item is filled and new
        // ones are cloned. Otherwise the first tips.Count items are filled and the rest are
        // hidden.
        if (tips.Count > explainItems.Count)
        {
            for (int i = 0; i < explainItems.Count; i++)
            {
                explainItems[i].SetActive(true);
                ShowItem(explainItems[i], tips[i]);
                if (i > 0)
                {
                    explainItems[i].transform.localPosition = new Vector3(0, GetPosy(i));
                }

            }
            for (int i = explainItems.Count; i < tips.Count; i++)
            {
                // Clones item 0, including its children, under the original item's parent.
                // ShowItem then overwrites the copied entries.
                GameObject moveObject = NGUITools.AddChild(explainItem.transform.parent.gameObject, explainItems[0]);
                explainItems.Add(moveObject);
                ShowItem(explainItems[i], tips[i]);
                if (i > 0)
                {
                    explainItems[i].transform.localPosition = new Vector3(0, GetPosy(i));
                }
            }
        }
        else
        {
            for (int i = 0; i < tips.Count; i++)
            {
                explainItems[i].SetActive(true);
                ShowItem(explainItems[i], tips[i]);
                if (i > 0)
                {
                    explainItems[i].transform.localPosition = new Vector3(0, GetPosy(i));
                }
            }
            for (int i = tips.Count; i < explainItems.Count; i++)
            {
                explainItems[i].SetActive(false);
            }
            
        }
    }

    /// <summary>
    /// Computes an item's y position from the item above it: the bottom of that item's last active
    /// entry label, offset by the item's own y, minus an 80 unit gap. Item 0 and indices outside
    /// the pool get 0.
    /// </summary>
    private float GetPosy(int i)
    {
        if (i >= explainItems.Count || i == 0)
        {
            return 0;
        }
        // Counts down from the last child of the previous item's title label to the last active
        // one, falling back to the first child.
        int n = explainItems[i - 1].transform.Find("title").childCount;
        while (n > 1 && !explainItems[i - 1].transform.Find("title").GetChild(n - 1).gameObject.activeSelf) n--;
        // Example: the previous item is at y -200 and its last active entry is at local y -120
        // with height 40, so the result is -120 + -200 - (40 + 80) = -440.
        float ypos = explainItems[i - 1].transform.Find("title").GetChild(n - 1).localPosition.y;
        ypos += explainItems[i - 1].transform.localPosition.y;
        ypos -= (explainItems[i - 1].transform.Find("title").GetChild(n - 1).GetComponent<UILabel>().height + (80));
        return ypos;
    }

    /// <summary>
    /// data[0] becomes the section heading. Each later string becomes a child label of that
    /// heading, prefixed with its 1-based number and 、. These labels are stacked downward from y
    /// -40 at x -40, with 10 units between them.
    /// </summary>
    private void ShowItem(GameObject item, List<string> data)
    {
        UILabel lable = item.transform.Find("title").GetComponent<UILabel>();

        lable.text = data[0];
        int childCount = lable.transform.childCount;
        int dataCount = data.Count - 1;
        // Example: two entries with heights 30 and 50 sit at -40 and -80, which leaves posy at
        // -140.
        float posy = -40;
        if (childCount < dataCount)
        {
            for (int i = 0; i < childCount; i++)
            {
                Transform t = lable.transform.GetChild(i);
                t.localPosition = new Vector3(-40, posy);
                t.gameObject.SetActive(true);
                t.GetComponent<UILabel>().text = (i + 1).ToString() + "、" + data[i + 1];
                posy -= (t.GetComponent<UILabel>().height + 10);
            }
            for (int i = childCount; i < dataCount; i++)
            {
                // Extra entry labels are cloned from the heading's first child, so the title
                // template needs at least one child entry.
                Transform t = NGUITools.AddChild(lable.gameObject, lable.transform.GetChild(0).gameObject).transform;
                t.GetComponent<UILabel>().text = (i + 1).ToString() + "、" + data[i + 1];
                t.transform.localPosition = new Vector3(-40, posy);
                posy -= (t.GetComponent<UILabel>().height + 10);
            }
        }
        else
        {
            for (int i = 0; i < dataCount; i++)
            {
                Transform t = lable.transform.GetChild(i);
                t.localPosition = new Vector3(-40, posy);
                t.gameObject.SetActive(true);
                t.GetComponent<UILabel>().text = (i + 1).ToString() + "、" + data[i + 1];
                posy -= (t.GetComponent<UILabel>().height + 10);

            }
            for (int i = dataCount; i < childCount; i++)
            {
                Transform t = lable.transform.GetChild(i);

                t.gameObject.SetActive(false);
                t.transform.localPosition = new Vector3(-40, posy);
                posy -= (t.GetComponent<UILabel>().height + 10);
            }
        }
    }
    
    public override void OnHide()
    {
        base.OnHide();
    }

    public override void OnDelete()
    {
        base.OnDelete();
        SingletonBase<EventManager>.instance.UnRegister(WEventType.ShowExplain, ShowTip);
    }
}
