/*
 * Declares the enums the game view uses for room type, how a game continues, game and reconnect
 * status, bottom bar mode and web-master tabs, plus the start-of-game matching tip.
 * MatchingAniTips hands the mask to MatchingAniSwitch, which hides the mask object again and
 * starts the ShowMatchingTip coroutine. It then fills the mask's labels from the room's rule and
 * the AI init data, sets both clocks, redraws the board and writes player names. In AI games where
 * the AI owns the first move, it also schedules ReqAiMove.
 */
using UnityEngine;
using sellalia;

//主窗口
public partial class GameView : EventViewSceneBase
{

    public enum WQGameRoomType
    {
        Friend = 0,
        DuanWei = 1,
        YouYi = 2,
        AI = 3,
        ZhiBo = 4,
        GuanQi = 5,
        YaFen = 6,
        No = 7,
    };

    //续局方式（对弈匹配界面）
    public enum ContineGame
    {
        StartCombat = 0, //正常的对弈
        InvokeContine = 1, //续局
        FriendContine = 2, //邀请对方对弈
    };

    /// <summary>
    /// The board's coordinate labels; the matching view scales their parent, the board.
    /// </summary>
    public GameObject num_letter
    {
        // Find runs on every get, with a path relative to this view's transform; if the path is
        // missing, Find returns null and reading gameObject throws.
        get { return transform.Find("plBg/bg_bamboo/num_letter").gameObject; }
    }

    //游戏状态
    public enum GameStatus
    {
        GameIsReady = 0,
        GameIsStart = 1, 
        GameIsNegotiation = 2,
        GameIsEnd = 3
    };

    //游戏断线
    public enum GameNetStatus
    {
        GameIsReconnecting = 13,
        GameIsReconnectSuccess = 14, 
        GameISReconnectFailed = 15,
        GameIsRecconnectSuccessAndGameIsOver = 16
    }

    public enum BottomBarType
    {
        Normal = 0, //正常下棋 形式 落子后直接提交下一手
        ConfirmPutStone = 1 //落子，等待用户确认状态
    };

    public enum WebMasterTabStatus
    {
        None = 0,
        WebMasterJudge = 1,         ///< 申请判负
        UncivilizedWords = 2,       ///< 不礼貌行为
        CompelCounter = 3,          ///< 强制数子
    };

    void MatchingAniTips()
    {
        Log.Info("GameView MatchingAniTips");
        // Cancels any pending Invoke of this method by name, so an earlier scheduled call does not
        // run the setup a second time.
        CancelInvoke("MatchingAniTips");

        MatchingMaskObj.SetActive(true);

        // Passing true sets MaskPlayer, deactivates MatchingMaskObj again and starts the
        // ShowMatchingTip coroutine.
        MatchingAniSwitch(true);
        var gameType = RoomManage.getRoomInstance().gameInfo().rule()._gameType;
        // Only promotion, friendly and AI games get a title; any other type keeps the label's
        // existing text.
        if(gameType == GameType.GT_PROMOTION)
        {
            MatchingMaskObj.transform.Find("bg/Label").GetComponent<UILabel>().text = "升降级";
        }
        else if (gameType == GameType.GT_FRIENDLY)
        {
            MatchingMaskObj.transform.Find("bg/Label").GetComponent<UILabel>().text = "友谊对局";
        }
        else if (gameType == GameType.GT_AI)
        {
            MatchingMaskObj.transform.Find("bg/Label").GetComponent<UILabel>().text = "人机对弈";
        }

        
        // The stone line reads the handicap from the AI init data, whatever the game type. For
        // example, with chHandcap 2, black shows the moves-second text and white the moves-first
        // text; with 0 or 1 it is the reverse. A player who is neither colour leaves the line
        // unchanged.
        if(RoomManage.getRoomInstance().gameInfo().GetPlayerColor(PlayerDataMgr.GetInstance().GetSelfPlayerUin()) == StoneColor.SC_BLACK)
        {

            AIServerInitData info = SingletonBase<AppData>.instance.GetAIServerInitTemp();
            if (info.chHandcap > 1) 
            {
                MatchingMaskObj.transform.Find("bg/Handcicp/Label").GetComponent<UILabel>().text = "执黑后行";
                MatchingMaskObj.transform.Find("bg/Handcicp/Sprite").GetComponent<UISprite>().spriteName = "blackStone";
            }
            else
            {
                MatchingMaskObj.transform.Find("bg/Handcicp/Label").GetComponent<UILabel>().text = "执黑先行";
                MatchingMaskObj.transform.Find("bg/Handcicp/Sprite").GetComponent<UISprite>().spriteName = "blackStone";
            }
        }
        else if (RoomManage.getRoomInstance().gameInfo().GetPlayerColor(PlayerDataMgr.GetInstance().GetSelfPlayerUin()) == StoneColor.SC_WHITE)
        {
            if (SingletonBase<AppData>.instance.GetAIServerInitTemp().chHandcap > 1) 
            {
                MatchingMaskObj.transform.Find("bg/Handcicp/Label").GetComponent<UILabel>().text = "执白先行";
                MatchingMaskObj.transform.Find("bg/Handcicp/Sprite").GetComponent<UISprite>().spriteName = "whiteStone";
            }
            else
            {
                MatchingMaskObj.transform.Find("bg/Handcicp/Label").GetComponent<UILabel>().text = "执白后行";
                MatchingMaskObj.transform.Find("bg/Handcicp/Sprite").GetComponent<UISprite>().spriteName = "whiteStone";
            }
        }

        ChatBg.SetActive(true);
        SetSideSign(GetLeftRightStatus());
        OnOffLineState(true);
        // Slot 1 is black and slot 2 is white. Each gets its time left, countdown count and
        // countdown left, plus the rule's shared countdown time.
        SetGameTime(1, RoomManage.getRoomInstance().gameInfo()._blackTimeLeft, RoomManage.getRoomInstance().gameInfo()._blackCountdownCount, RoomManage.getRoomInstance().gameInfo()._blackCountdownLeft, RoomManage.getRoomInstance().gameInfo().rule()._countdownTime);
        SetGameTime(2, RoomManage.getRoomInstance().gameInfo()._whiteTimeLeft, RoomManage.getRoomInstance().gameInfo()._whiteCountdownCount, RoomManage.getRoomInstance().gameInfo()._whiteCountdownLeft, RoomManage.getRoomInstance().gameInfo().rule()._countdownTime); 
        Log.Info("GameView InitGame, RefreshBoard");
        RefBoard();
        // The upper name slot always shows black and the lower one white, each nickname passed
        // through GetNickName with a limit of 10.
        transform.Find("plBg/bg_bamboo/Panel/theTrend/PlayerUp/PlayerName").GetComponent<UILabel>().text = StringHelper.GetNickName(RoomManage.getRoomInstance().gameInfo().blackPlayer().nickname(), 10);
        transform.Find("plBg/bg_bamboo/Panel/theTrend/PlayerDown/PlayerName").GetComponent<UILabel>().text = StringHelper.GetNickName(RoomManage.getRoomInstance().gameInfo().whitePlayer().nickname(), 10);
        if (RoomManage.getRoomInstance().gameInfo().rule().gameType() == GameType.GT_AI)
        {
            // The AI moves first when handicap is at least 2 and self is black, or below 2 and
            // self is white. For example, with handicap 0 and self white, the AI plays black and
            // opens.
            if ((RoomManage.getRoomInstance().gameInfo().rule().handicap() >= 2 && RoomManage.getRoomInstance().gameInfo().blackPlayer().id() == PlayerDataMgr.GetInstance().GetSelfPlayerUin())
                || (RoomManage.getRoomInstance().gameInfo().rule().handicap() < 2 && RoomManage.getRoomInstance().gameInfo().whitePlayer().id() == PlayerDataMgr.GetInstance().GetSelfPlayerUin()))
            {
                // The AI move request is delayed by 2 seconds, and the chat button stays disabled
                // from here.
                Invoke("ReqAiMove", 2.0f);
                transform.Find("Panel/chat").gameObject.GetComponent<UIButton>().enabled = false;
            }
        }
    }

    /// <summary>
    /// playMask defaults to true; false only records the flag in MaskPlayer and starts nothing.
    /// </summary>
    void MatchingAniSwitch(bool playMask = true)
    {
        Log.Info(" GameView MatchingAniSwitch flag: " + playMask);
        MaskPlayer = playMask;
        if (playMask)
        {

            MatchingMaskObj.SetActive(false);
            StartCoroutine(ShowMatchingTip());
        }
    }
}
