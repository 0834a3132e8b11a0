/*
 * Fills the guide list of the RecordChatView on the same object for one move of the game record.
 * It clears the list, adds a header cell with the move number, then adds either the move's rich
 * comments or its plain comment text, then one entry per variation found at the following move.
 * Header and plain-comment cells come from the object pool through createTelHandnum, or are
 * instantiated from the prefab loaded in Awake, so Awake must run before AddChessBranch.
 */
using System;
using System.Text;
using UnityEngine;

public class CommentView : MonoBehaviour
{

    //基本：聊天栏
    private RecordChatView chatView;
    //未确定
    private bool TelnewSort;
    //未确定
    private bool InitGame;
    private string comment;
    private sellalia.SetPieceType type;
    private sellalia.SP_RichCommentArray pSPRichCommentAry;
    private GameObject HandNumObj;

    void Awake()
    {
        // The prefab's tag is the key used to look up pooled copies of it in createTelHandnum.
        HandNumObj = Resources.Load<GameObject>("Prefabs/TelHandnum");
        chatView = this.transform.GetComponent<RecordChatView>();
    }

    void Start()
    {
    }

    void Update()
    {
    }

    //把第 viewRound 手的棋谱内容全部放到列表里，在聊天里添加手数、注释和变化图的内容
    public void AddChessBranch(int viewRound)
    {
        //清空聊天内容
        chatView.GuideTableClear();

        chatView.GuideScroll.ResetPosition();

        //对scrollview,widget进行布局
        chatView.GuideScroll.transform.localPosition = new Vector3(0, -2, 0);
        // Moving the panel down by 2 and shifting its clip offset up by 2 keeps the clipped region
        // over the same content.
        chatView.GuideScroll.GetComponent<UIPanel>().clipOffset = new Vector2(0, 2);

        //实例化一个TelHandnum 预设
        GameObject go_0 = createTelHandnum();
        // A pooled cell may still hold earlier rich text, so it is reset before it is reused.
        go_0.GetComponent<UIRichLabel>().Reset();
        //设置名字：00
        go_0.name = "00";
        //获得预设内部的UILabel
        UILabel timeorder = go_0.GetComponent<UILabel>();
        int changeviewround = viewRound;
        // Only the header is clamped: for viewRound -1 it shows move 0, while GetComment still
        // gets -1 and variations are read at move 0.
        if (changeviewround < 0) changeviewround = 0;
        //设置内容“【第0手】”
        timeorder.text = "[b]【第" + changeviewround + "手】";
        // The child widget's height follows the label's height so the cell fits the header text.
        go_0.transform.GetChild(0).GetComponent<UIWidget>().height = timeorder.height;

        //选择的第viewRound手的棋谱注释，放入comment字符串中
        bool exist = sellalia.RoomManage.getChessbookRoom().GetChessData(sellalia.ChessboardType.CT_CHESSBOOK).GetComment(out comment, out type, out pSPRichCommentAry, viewRound);
        //如果该手含有富文本注释
        if (exist == true && pSPRichCommentAry != null && pSPRichCommentAry.Count > 0)
        {
            //添加该手的富文本注释至聊天框Table中
            for (int i = 0; i < pSPRichCommentAry.Count; i++)
            {
                //获得该手的富文本注释
                sellalia.SP_RichComment richComment = pSPRichCommentAry[i];
                //把富文本谱着注释添加到Table中
                chatView.AddRichComment(richComment);
            }
        }
        //如果该手的注释不为空
        else if (exist == true && !string.IsNullOrEmpty(comment.TrimEnd(new char[0])))
        {
            //实例化一个手数添加到Table中
            GameObject go_1 = createTelHandnum();
            go_1.name = "01";
            //获取该预设物体中的label
            UILabel label = go_1.GetComponent<UILabel>();
            //获取该预设物体富文本组件
            UIRichLabel rLabel = go_1.GetComponent<UIRichLabel>();
            // 将评论添加到上边新创建的UILabel中
            if (rLabel != null)
            {
                rLabel.Reset();
                rLabel.BASELINEWIDTH = 560;
                rLabel.EmotionWidth = 30;
                rLabel.EmotionHeight = 30;
                rLabel.EmotionOffsetY = 5;
                rLabel.TextLabel.spacingY = 8;

                //storyBuilder 获得着法描述字符串[comment]，其中的"\u0022"替换为英文双引号[\"]
                StringBuilder storyBuilder = new StringBuilder();
                // The pattern is the six literal characters backslash-u0022 in the text, not a
                // quote character, and each occurrence becomes a real double quote.
                storyBuilder.Append(comment.TrimEnd(new char[0]).Replace("\\u0022", "\""));

                rLabel.text = storyBuilder.ToString();
            }
            // Flags the table to lay out again so the new cell is placed below the header.
            chatView.GuideTable.repositionNow = true;
        }

        sellalia.SetPieceBranch branch = null;

        //获取下一手的变化图数量
        int branchCount = sellalia.RoomManage.getChessbookRoom().GetChessData(sellalia.ChessboardType.CT_CHESSBOOK).setPieceData().GetBranchNum(viewRound + 1, 1);
        for (int i = 0; i < branchCount; i++)
        {
            branch = sellalia.RoomManage.getChessbookRoom().GetChessData(sellalia.ChessboardType.CT_CHESSBOOK).setPieceData().GetBranch(viewRound + 1, i, 1);
            // A null branch is skipped without renumbering, so later entries keep their original
            // index i.
            if (branch != null)
            {
                //把（手数，变化图序号，变化图描述）添加到  chatView
                OnAddChessBranch(viewRound, i, branch.desc);
            }
        }

        if (TelnewSort && !InitGame)
        {
            TelnewSort = false;
        }

    }


    private void OnAddChessBranch(int branchround, int branchnum, string des = "")
    {
        //把（手数，变化图序号，变化图描述）添加到  chatView
        chatView.AddChessBranch(branchround, branchnum, des);
    }

    //从“巢池”获取或创建TelHandnum
    private GameObject createTelHandnum()
    {
        //获取物体的tag,返回在“巢池”里的预设TelHandnum
        GameObject go = GameObjectCachePool.Instance.GetItemFromCachePool(HandNumObj.tag);
        //当巢池里获取到了物体时，
        if (go != null)
        {
            //把获取到的TelHandnum放到GuideTable下面并激活
            go.transform.parent = chatView.GuideTable.transform;
            // A pooled object may keep its old position, so it starts at the table origin and the
            // table places it on reposition.
            go.transform.localPosition = Vector3.zero;
            go.SetActive(true);
        }
        else
            go = NGUITools.AddChild(chatView.GuideTable.gameObject, HandNumObj);      //实例化预设TelHandnum,并放到GuideTable下面
        return go;
    }

}
