/*
 * Builds and runs a dropdown of board types from one comma-separated string. Init reuses the
 * prefab item as the first entry and clones it for the rest, stacking them downward, then
 * highlights the default entry and copies its text to SelectedLabel. ShowPopupList toggles the
 * list and, if the prompt is visible, hides it and reports the switch-off. Picking a different
 * entry re-highlights and raises onBoardTypeChanged, while the list closes on any pick or on
 * disable.
 */
using System;
using UnityEngine;


public class BoardPopupList : MonoBehaviour
{
    public Action<string> onBoardTypeChanged;
    public Action<string> onPromptChanged;

    public GameObject itemListRoot;
    public BoardPopupItem CurrentSelectedItem;
    public UILabel SelectedLabel;

    private BoardPopupItem[] ItemList;

    public GameObject popupPrompt;
    public GameObject ItemPrefab;

    private string BackgroundSprite = "popup_background";
    private string HighlightSprite = "popup_highlight";

    private void Awake()
    {
        popupPrompt.SetActive(XmlSetting.GetInstance().m_IsShowPopupListPrompt);
        itemListRoot.SetActive(false);
    }

    public void Init(string defaultText,String allTypes)
    {
        // Contains is a substring test on the whole string and only logs; Init continues either
        // way, and if no entry matches exactly, nothing is highlighted and CurrentSelectedItem
        // stays as it was.
        if (!allTypes.Contains(defaultText))
        {
            Debug.LogError("defaultText is invalid. allTypes:" + allTypes + ",defaultText:" + defaultText);
        }

        string[] allTextItems = allTypes.Split(',');
        ItemList = new BoardPopupItem[allTextItems.Length];
        for (int i = 0; i != allTextItems.Length; ++i)
        {
            BoardPopupItem item;
            if (i == 0)
            {
                item = ItemPrefab.GetComponent<BoardPopupItem>();
            }
            else
            {
                GameObject newItem = NGUITools.AddChild(itemListRoot, ItemPrefab);
                // Each clone sits 60 units below the prefab per index, so the third entry (i = 2)
                // lands 120 below.
                newItem.transform.localPosition = new Vector3(ItemPrefab.transform.localPosition.x, ItemPrefab.transform.localPosition.y - (60 * i), ItemPrefab.transform.localPosition.z);
                item = newItem.GetComponent<BoardPopupItem>();
            }

            item.Init(allTextItems[i]);
            item.onItemClick = new Action<BoardPopupItem>(OnItemClick);
            ItemList[i] = item;
        }


        refreshList(defaultText);
    }

    private void refreshList(string text)
    {
        foreach (BoardPopupItem item in ItemList)
        {
            if (item.Label.text == text)
            {
                item.Sprite.spriteName = HighlightSprite;
                CurrentSelectedItem = item;
                SelectedLabel.text = CurrentSelectedItem.Label.text;
            }
            else
            {
                item.Sprite.spriteName = BackgroundSprite;
            }
        }
    }

    private void OnItemClick(BoardPopupItem selected)
    {
        itemListRoot.SetActive(false);

        // Clicking the already-selected entry only closes the list, with no event.
        if (CurrentSelectedItem == selected)
        {
            return;
        }

        refreshList(selected.Label.text);

        if (onBoardTypeChanged != null)
        {
            onBoardTypeChanged(CurrentSelectedItem.Label.text);
        }
    }

    void OnDisable()
    {
        itemListRoot.SetActive(false);
    }

    public void HidePopupList()
    {
        itemListRoot.SetActive(false);
    }

    public void ShowPopupList()
    {
        itemListRoot.SetActive(!itemListRoot.activeSelf);
        if (popupPrompt.activeSelf)
        {
            popupPrompt.SetActive(false);
            if (onPromptChanged != null)
            {
                onPromptChanged(XmlSetting.SWITCH_OFF);
            }

        }

    }

}
