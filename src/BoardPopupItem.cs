/*
 * One clickable popup entry: Init names the object after its text, binds its UISprite and child
 * Label, and shows the text; a click passes the entry to onItemClick if set.
 */
using System;
using UnityEngine;

public class BoardPopupItem : MonoBehaviour
{
    public Action<BoardPopupItem> onItemClick;
    public UISprite Sprite;
    public UILabel Label;

    private void Awake()
    {
    }

    public void Init(string text)
    {
        this.gameObject.name = text;
        Sprite = this.GetComponent<UISprite>();
        Label = this.transform.Find("Label").GetComponent<UILabel>();
        Label.text = text;
    }


    private void OnClick()
    {
        if (onItemClick != null)
        {
            onItemClick(this);
        }
    }
}
