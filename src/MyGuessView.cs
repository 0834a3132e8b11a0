/*
 * Shows the user's bets in two tabs, one for current bets and one for bet history. Each list is
 * cached in MyGuessListDataManager. Selecting a tab with an empty list shows a loading ring and
 * dispatches a request. The response path closes the ring and rebuilds that tab's
 * FriendWrapContent: OnNetMessage handles the current list and responseHistoryGuessList handles
 * the history. History is paged: the view requests the next page as scrolling nears the end of the
 * loaded entries, and stops after page 10. Because OnShow clears both caches, every showing of the
 * view fetches again.
 */
using strange.extensions.dispatcher.api;
using UnityEngine;

public class MyGuessView : UIBase
{
    /// <summary>
    /// Set in OnInit, so outside code can reach the live view to deliver responses.
    /// </summary>
    public static MyGuessView Instance;
    static GameObject prefab;

    public override string UIName
    {
        get { return "MyGuessView"; }
    }

    UIButton closeButton;

    UIButton betCurrentButton;
    GameObject betCurrentButtonSelected;
    UIButton betHistoryButton;
    GameObject betHistoryButtonSelected;

    UIScrollView currentGuessScroll;
    UIPanel guessScrollPanel;
    FriendWrapContent currentFriendWrapContent;
    GameObject NoCurrentGuess;

    GameObject itemPrefab;

    /// <summary>
    /// The next history page to request. It starts at 1 and advances by one on each response.
    /// </summary>
    int historyGuessPage = 1;
    UIScrollView historyGuessScroll;
    FriendWrapContent historyFriendWrapContent;
    GameObject NoHistoryGuess;

    /// <summary>
    /// Blocks a second history request while one is still pending, because scrolling can ask for
    /// the next page repeatedly.
    /// </summary>
    bool isRequestingHistoryGuess = false;
    public enum DragState
    {
        None = 0,
        HasReachTop = 1,
        HasReachBottom = 2
    }
    DragState dragState = DragState.None;

    //按键返回
    public override void OnEscapeKeyBack()
    {
        OnCloseButtonClick();
    }

    /// <summary>
    /// Every network message is handled as the current-bet list response.
    /// </summary>
    public override void OnNetMessage()
    {
        OnCurrentGuessListResponse();
    }

    public override void OnInit()
    {
        base.OnInit();

        Instance = this;
        closeButton = transform.Find("bnClose_bg").GetComponent<UIButton>();
        betCurrentButton = transform.Find("CurrentBetTabButton").GetComponent<UIButton>();
        betCurrentButtonSelected = transform.Find("CurrentBetTabButton_Selected").gameObject;
        betHistoryButton = transform.Find("BetHistoryTabButton").GetComponent<UIButton>();
        betHistoryButtonSelected = transform.Find("BetHistoryTabButton_Selected").gameObject;

        currentGuessScroll = transform.Find("ScrollViewRoot").GetComponent<UIScrollView>();
        guessScrollPanel = currentGuessScroll.GetComponent<UIPanel>();
        // Both scroll panels are set one depth above the view's panel so their rows draw over it.
        guessScrollPanel.depth = GetComponent<UIPanel>().depth + 1;
        currentFriendWrapContent = transform.Find("ScrollViewRoot/Grid").GetComponent<FriendWrapContent>();
        NoCurrentGuess = transform.Find("ScrollViewRoot/NoGuess").gameObject;


        historyGuessScroll = transform.Find("HistoryGuessScrollViewRoot").GetComponent<UIScrollView>();
        historyGuessScroll.GetComponent<UIPanel>().depth = GetComponent<UIPanel>().depth + 1;
        historyFriendWrapContent = transform.Find("HistoryGuessScrollViewRoot/Grid").GetComponent<FriendWrapContent>();
        NoHistoryGuess = transform.Find("HistoryGuessScrollViewRoot/NoGuess").gameObject;

        itemPrefab = Resources.Load("Prefabs/MyGuessItem") as GameObject;

        EventDelegate.Set(closeButton.onClick, OnCloseButtonClick);
        EventDelegate.Set(betCurrentButton.onClick, OnBetCurrentButtonClick);
        EventDelegate.Set(betHistoryButton.onClick, OnBetHistoryButtonClick);


        SingletonBase<MyGuessListDataManager>.instance.CurrentGuessList.Clear();
        SingletonBase<MyGuessListDataManager>.instance.HistoryGuessList.Clear();
    }

    public void OnCloseButtonClick()
    {
        BaseBox.Destroy();
        SingletonBase<UIManager>.instance.Back();
    }

    void OnBetCurrentButtonClick()
    {
        betCurrentButton.gameObject.SetActive(false);
        betCurrentButtonSelected.SetActive(true);
        betHistoryButton.gameObject.SetActive(true);
        betHistoryButtonSelected.SetActive(false);
        currentGuessScroll.gameObject.SetActive(true);
        historyGuessScroll.gameObject.SetActive(false);
        // The empty marker is hidden until a response or a timeout decides it.
        NoCurrentGuess.SetActive(false);
        // Only an empty cache triggers a request, so switching tabs back and forth reuses the
        // loaded rows.
        if (SingletonBase<MyGuessListDataManager>.instance.CurrentGuessList.Count == 0)
        {
            // The 5 and OnRingTimeOut give the ring a timeout; OnRingTimeOut closes it and, unless
            // the exit button was used, reports a timeout.
            MessageBox.ShowRing(gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, OnRingTimeOut);
            requestCurrentGuessList();
        }
    }
    void OnBetHistoryButtonClick()
    {
        betCurrentButton.gameObject.SetActive(true);
        betCurrentButtonSelected.SetActive(false);
        betHistoryButton.gameObject.SetActive(false);
        betHistoryButtonSelected.SetActive(true);
        currentGuessScroll.gameObject.SetActive(false);
        historyGuessScroll.gameObject.SetActive(true);
        NoHistoryGuess.SetActive(false);
        if (SingletonBase<MyGuessListDataManager>.instance.HistoryGuessList.Count==0) { 
            MessageBox.ShowRing(gameObject, "TimerMum", 5, BaseBox.EnumBoxType.Ring, OnRingTimeOut);
            requestHistoryGuessList();
        }
    }

    public override void OnShow()
    {
        base.OnShow();
        // The caches are cleared before the current tab is selected, so that selection always
        // sends a fresh request.
        ResetView();        
        OnBetCurrentButtonClick();
    }

    public void ResetView()
    {
        historyGuessPage = 1;
        isRequestingHistoryGuess = false;
        SingletonBase<MyGuessListDataManager>.instance.HistoryGuessList.Clear();
        SingletonBase<MyGuessListDataManager>.instance.CurrentGuessList.Clear();
        NoCurrentGuess.SetActive(false);
        NoHistoryGuess.SetActive(false);
    }

    void requestHistoryGuessList() 
    {
        // Pages beyond 10 are never requested.
        if (historyGuessPage <= 10 && !isRequestingHistoryGuess)
        {
            BetNetEvents.dispatcher.Dispatch(RenviNor.UnityToTSDK.CGIRequestBetHistory, historyGuessPage);
            isRequestingHistoryGuess = true;
        }
   }
    public void responseHistoryGuessList()
    {
        // The loading ring is closed before the page counter advances and the list is rebuilt.
        BaseBox.Destroy();
        historyGuessPage++;
        isRequestingHistoryGuess = false;
        OnHistoryGuessListShow();
    }


    public void OnHistoryGuessListShow()
    {
        int count = SingletonBase<MyGuessListDataManager>.instance.HistoryGuessList.Count;
        NoHistoryGuess.SetActive(count <= 0);

        // All existing rows are hidden first, so a shorter list leaves no stale rows visible.
        for (int i = 0; i < historyFriendWrapContent.mChildren.Count; i++)
        {
            historyFriendWrapContent.mChildren[i].gameObject.SetActive(false);
        }

        if (count > 0)
        {
            historyFriendWrapContent.onInitializeItem = InitializeHistoryGuessItem;
            // The range passed here runs from -(count - 1) to 0, and the initializers turn
            // realIndex into a list position with Math.Abs. For count 5, realIndex -4 maps to
            // entry 4.
            historyFriendWrapContent.FriendCustommChildren(count, 8, itemPrefab, -(count - 1), 0);
        }
    }
    void InitializeHistoryGuessItem(GameObject go, int wrapIndex, int realIndex)
    {
        int count = SingletonBase<MyGuessListDataManager>.instance.HistoryGuessList.Count;

        // This prefetch rule is checked as rows initialize. For example, with count 30 and
        // realIndex -16, the gap is 30 - 16 = 14, which is at most 15, so the next page is
        // requested. With count 45 the count is not a multiple of 30, so no request is made.
        if (count - System.Math.Abs(realIndex) <=15 &&count%30 ==0)
        {
            requestHistoryGuessList();
        }

        MyGuessItem myGuessItem = go.GetComponent<MyGuessItem>();

        // The component is added when the prefab lacks it.
        if (null == myGuessItem)
            myGuessItem = go.AddComponent<MyGuessItem>();
        // An index outside the list leaves the row's previous data, although RealIndex is still
        // updated.
        if(System.Math.Abs(realIndex) < SingletonBase<MyGuessListDataManager>.instance.HistoryGuessList.Count)
            myGuessItem.SetData(SingletonBase<MyGuessListDataManager>.instance.HistoryGuessList[System.Math.Abs(realIndex)]);
        myGuessItem.RealIndex = realIndex;
    }


    bool OnRingTimeOut(BaseBox.EnumButtonClick result)
    {
        BaseBox.Destroy();

        if (BaseBox.EnumButtonClick.EXIT_BTN != result)
        {
            // Invoke looks up OnTitle by name, so renaming that method silently stops the timeout
            // message.
            Invoke("OnTitle", 0.2f);
        }

        return true;
    }

    void OnTitle()
    {
        MessageBox.ShowBox(gameObject, "提示", "网络连接超时，请稍后再试。");
        // Both empty markers are shown because the timeout may belong to either tab's request.
        NoCurrentGuess.SetActive(true);
        NoHistoryGuess.SetActive(true);
    }

    public void requestCurrentGuessList()
    {
        // The request carries no payload; its reply reaches OnCurrentGuessListResponse through
        // OnNetMessage.
        BetNetEvents.dispatcher.Dispatch(sellalia.MsgTypeID.MTID_CS_MY_ROOM_BET_INFO);
    }

    public void OnCurrentGuessListResponse()
    {
        BaseBox.Destroy();
        OnCurrentGuessListShow();
    }

    void OnCurrentGuessListShow()
    {
        int count= SingletonBase<MyGuessListDataManager>.instance.CurrentGuessList.Count;
        NoCurrentGuess.SetActive(count<=0);

        for (int i = 0; i < currentFriendWrapContent.mChildren.Count; i++)
        {
            currentFriendWrapContent.mChildren[i].gameObject.SetActive(false);
        }

        if (count>0) { 
            currentFriendWrapContent.onInitializeItem = InitializeCurrentGuessItem;
            currentFriendWrapContent.FriendCustommChildren(count, 8, itemPrefab, -(count - 1), 0);
        }
    }
    void InitializeCurrentGuessItem(GameObject go, int wrapIndex, int realIndex)
    {
        MyGuessItem myGuessItem = go.GetComponent<MyGuessItem>();

        if (null == myGuessItem)
            myGuessItem = go.AddComponent<MyGuessItem>();
        if (System.Math.Abs(realIndex) < SingletonBase<MyGuessListDataManager>.instance.CurrentGuessList.Count)
            myGuessItem.SetData(SingletonBase<MyGuessListDataManager>.instance.CurrentGuessList[System.Math.Abs(realIndex)]);
        myGuessItem.RealIndex = realIndex;
    }

    void OnDestroy()
    {
    }
}
