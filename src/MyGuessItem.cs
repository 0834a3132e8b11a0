/*
 * Binds one GuessDetailData record to a pooled list row. Awake looks up the child widgets by path
 * and wires the background button. SetData, which MyGuessView calls as rows scroll into view,
 * fills the labels and toggles the markers. It also remembers the record, so that a click on a
 * game that has not finished can build a LiveData request with that record's room and server and
 * dispatch it to fetch the live board.
 */
using UnityEngine;
using Apollo;

public class MyGuessItem : MonoBehaviour
{
    /// <summary>
    /// MyGuessView stores the wrap index it passed in here. That value can be negative.
    /// </summary>
    public int RealIndex;

    private GameObject blacksupport;
    private UILabel blackplayername;
    private GameObject whitesupport;
    private UILabel whiteplayername;
    private UILabel date;
    private UILabel time;
    private UILabel stage;
    private UILabel bet;
    private UILabel result;
    private GameObject gameNotOver;
    private UILabel award;
    private GameObject mobileClientType;
    private GameObject pcClientType;

    private UIButton itemBG1Button;

    /// <summary>
    /// Kept so that OnMyGuessItemClick can read room_no and serverid from the last record bound.
    /// </summary>
    private GuessDetailData itemData;

    void Awake()
    {
        blacksupport = transform.Find("blacksupport").gameObject;
        blackplayername = transform.Find("blackplayername").GetComponent<UILabel>();
        whitesupport = transform.Find("whitesupport").gameObject;
        whiteplayername = transform.Find("whiteplayername").GetComponent<UILabel>();
        gameNotOver = transform.Find("gameNotOver").gameObject;
        result = transform.Find("result").GetComponent<UILabel>();
        award = transform.Find("award").GetComponent<UILabel>();
        mobileClientType = transform.Find("mobileClientType").gameObject;
        pcClientType = transform.Find("pcClientType").gameObject;

        date = transform.Find("date").GetComponent<UILabel>();
        time = transform.Find("time").GetComponent<UILabel>();
        stage = transform.Find("stage").GetComponent<UILabel>();
        bet = transform.Find("bet").GetComponent<UILabel>();

        itemBG1Button = transform.Find("itemBG1").GetComponent<UIButton>();
        EventDelegate.Set(itemBG1Button.onClick, OnMyGuessItemClick);
    }

    /// <summary>
    /// Set by SetData; a click does nothing unless the bound game has not finished.
    /// </summary>
    bool isgameNotOver = false;//是否未结束
    void OnMyGuessItemClick()
    {
        if (isgameNotOver)
        {
            LiveData mdata = new LiveData();
            mdata.ShowSrc.iSrcType = 1;
            mdata.ShowSrc.iRoomID = itemData.room_no;
            mdata.ShowSrc.iSvrID = itemData.serverid;
            // These static LiveInfo settings are assigned before the dispatch so that the fetch
            // sees a 19-line betting-room board.
            LiveInfo.BoardSize = 19;
            LiveInfo.is_betting_room = true;
            GlobalView.Instance.dispatcher.Dispatch(GlobalViewEvent.FetchLiveChessReq, mdata);

        }
    }

    /// <summary>
    /// Orders two rows by GameObject name using string.Compare, which fits a
    /// Comparison&lt;MyGuessItem&gt; delegate.
    /// </summary>
    public static int Comparison(MyGuessItem a, MyGuessItem b)
    {
        return string.Compare(a.name, b.name);
    }

    public void Reset()
    {
    }
    public void SetData(GuessDetailData data)
    {
        // Pooled rows may have been hidden by the view, so binding data reactivates the row.
        gameObject.SetActive(true);
        itemData = data;
        blackplayername.text = StringHelper.GetNickName(data.blackname, 10);
        whiteplayername.text = StringHelper.GetNickName(data.whitename, 10);

        // The two support markers are set as opposites, so exactly one of them shows.
        blacksupport.SetActive(data.supportblack);
        whitesupport.SetActive(!data.supportblack);
        bet.text = "投入" + StringHelper.FormatMoneyWithComma(data.betAmount, false);
        date.text = string.Format("{0}-{1:D2}-{2:D2}", data.betTime.Year, data.betTime.Month, data.betTime.Day);
        // Both the date and the time are zero-padded; for example, 9:05 becomes "09:05".
        time.text = string.Format("{0:D2}:{1:D2}", data.betTime.Hour, data.betTime.Minute);
        // The stage is zero-based in the data and shown one-based, so stage 0 appears as 1.
        stage.text = string.Format("第{0}区间", data.stage+1);
        // For an unfinished game the gameNotOver marker shows and the result and award labels are
        // hidden; otherwise the reverse holds.
        gameNotOver.SetActive(GuessDetailData.ResultType.GameNotOver == data.result);
        isgameNotOver = GuessDetailData.ResultType.GameNotOver == data.result;
        result.gameObject.SetActive(GuessDetailData.ResultType.GameNotOver != data.result);
        award.gameObject.SetActive(GuessDetailData.ResultType.GameNotOver != data.result);

        // The mobile icon shows for any client type except PC and None, so None shows neither
        // icon.
        mobileClientType.gameObject.SetActive(ClientType.PC != data.clientType && ClientType.None != data.clientType);
        pcClientType.gameObject.SetActive(ClientType.PC == data.clientType);

        // Result text is assigned only for BlackWin, WhiteWin and Tie. For GameNotOver the old
        // text stays, but its label is hidden.
        if (GuessDetailData.ResultType.BlackWin == data.result)
        {
            result.text = "黑胜";
        }
        else if (GuessDetailData.ResultType.WhiteWin == data.result)
        {
            result.text = "白胜";
        }
        else if (GuessDetailData.ResultType.Tie == data.result)
        {
            result.text = "和棋";
        }
        // The award text is set even when the award label is hidden.
        award.text = StringHelper.FormatMoneyWithComma(data.winAmount, true);
    }
}
