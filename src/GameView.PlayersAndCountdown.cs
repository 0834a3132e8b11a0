/*
 * Builds and updates the player panels of a Go game view: seat portraits, names and grades; the
 * first-move countdown; the captured-stone animation; the end-of-game and share panels; and the
 * start of a game. Init caches prefabs and panel objects, then schedules SetShareInfo by name two
 * seconds later. ShowPlayerPieceCount chooses which panel shows the first-move timer, and reads
 * the value from GetCurrentTimeLeft, which can also show a tip and play countdown sounds as side
 * effects. EatStoneAni keeps stagger state across calls in eatStoneAniDelay and
 * eatStoneAniDelayCount, and PlayCountDownSound keeps isTimerSound between calls. InitGame either
 * schedules matching tips and returns, or sets clocks, board and names and may schedule ReqAiMove.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using sellalia;
using strange.extensions.mediation.impl;

public partial class GameView : EventViewSceneBase
{
    public void Init()
    {
        // Every lookup here uses a fixed hierarchy path, so renaming or moving a child object in
        // the prefab makes Find return null and the following access throw.
        zi = transform.Find("CombatResult/BandWPanel/BandWLabel").gameObject;
        // The four stone prefabs are loaded once here, and the small and large variants are kept
        // in separate fields, so Init must run before anything uses them.
        Whiteqizi = Resources.Load("resPrefab/WhiteStone") as GameObject;
        Blackqizi = Resources.Load("resPrefab/BlackStone") as GameObject;
        BigWhiteqizi = Resources.Load("resPrefab/WhiteStone 1") as GameObject;
        BigBlackqizi = Resources.Load("resPrefab/BlackStone 1") as GameObject;

        // blackplayer and whiteplayer are panel objects whose names do not follow stone colour;
        // GetSideObjectByColor returns blackplayer for the left side and whiteplayer for the right
        // side.
        blackplayer = transform.Find("plBg/black_player").gameObject;
        whiteplayer = transform.Find("plBg/white_player").gameObject;

        theTrendBtn = transform.Find("Panel/theTrendBtn").gameObject;
        TrendPanel = transform.Find("plBg/bg_bamboo/Panel").GetComponent<UIPanel>();

        m_blackSprite = GameObject.Find("pic_black").GetComponent<UITexture>();
        // View seat 0 supplies this panel's portrait, name and grade; the portrait is assigned
        // asynchronously, so the texture may still be empty when Init returns.
        AsyncImageDownload.CreateSingleton().SetAsyncImage(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).headPicUrl, m_blackSprite);

        m_blackLabel = GameObject.Find("lbName_black").GetComponent<UILabel>();
        // The nickname passes through GetNickName with a limit of 10, the same limit used for
        // every name label in this file.
        m_blackLabel.text = StringHelper.GetNickName(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName, 10);

        Log.Debug("PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGrade" + PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGrade);

        // In game type 1 the grade label is hidden completely rather than filled with a rating,
        // unlike SetGameEndPlayerInfo and SetShareInfo, which show nRP in that mode.
        if (SingletonBase<AppData>.instance.m_GameType == 1)//ELO
        {
            blackplayer.transform.FindChild("lbGrade").active = false;
        }
        else
        {
            blackplayer.transform.FindChild("lbGrade").active = true;
            blackplayer.transform.FindChild("lbGrade").GetComponent<UILabel>().text = UIHelper.GetGradeString(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGrade);
        }

        // Invoke calls the method by its string name, so renaming SetShareInfo stops the call
        // without any compile error; the two-second delay is the only ordering between Init and
        // the share panel.
        Invoke("SetShareInfo",2);

    }
    /// <summary>
    /// show count of first turn steptime
    /// </summary>
    void ShowPlayerPieceCount()
    {
        // only in wq game duanwei
        if (CurGameRoomType != WQGameRoomType.DuanWei)
            return;
        // Games with a total time of 60 seconds or less never get the first-move timer, and the
        // flag is cleared so callers can stop polling.
        if (RoomManage.getRoomInstance().gameInfo()._rule._totalTime <= 60)
        {
            ShowFirstStepFlag = false;
            return;
        }
        //first step
        if (RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData()._currRound == 1)
        {
            // On round 1 the timer goes on the panel of whichever player is to move; if that is
            // the local player, the black_player panel shows it, and otherwise the white_player
            // panel does.
            StoneColor Color = RoomManage.getRoomInstance().gameInfo().GetPlayerColor(PlayerDataMgr.GetInstance().GetSelfPlayerUin());
            if (Color == RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData()._currStone)
            {
                ShowMySelfFirstPieceCount();
            }
            else
            {
                ShowOpponentsFirstPieceCount();
            }
        }
        else if (RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData()._currRound == 2)
        {
            // Round 2 repeats the round 1 check, so each player's first move gets its own
            // countdown.
            StoneColor Color = RoomManage.getRoomInstance().gameInfo().GetPlayerColor(PlayerDataMgr.GetInstance().GetSelfPlayerUin());
            if (Color == RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData()._currStone)
            {
                ShowMySelfFirstPieceCount();
            }
            else
            {
                ShowOpponentsFirstPieceCount();
            }
        }
        else
        {
            // From round 3 on, both panels return to their normal layout and the flag is cleared.
            HideFirstPieceCount();
            ShowFirstStepFlag = false;
        }
    }

    /// <summary>
    /// Shows the first-move timer on the local panel and the normal clock widgets on the other
    /// panel; HideFirstPieceCount undoes both.
    /// </summary>
    private void ShowMySelfFirstPieceCount()
    {
        //myname show first piece tick count down, oppoents name show mu
        transform.Find("plBg/black_player/bg_bn/firstStepCount").gameObject.SetActive(true);
        transform.Find("plBg/black_player/bg_bn/lbMuBg").gameObject.SetActive(false);
        transform.Find("plBg/black_player/bg_bn/Sprite").gameObject.SetActive(false);
        transform.Find("plBg/black_player/bg_bn/TimerBg").gameObject.SetActive(false);

        transform.Find("plBg/white_player/bg_bn/firstStepCount").gameObject.SetActive(false);
        transform.Find("plBg/white_player/bg_bn/lbMuBg").gameObject.SetActive(true);
        transform.Find("plBg/white_player/bg_bn/Sprite").gameObject.SetActive(true);
        transform.Find("plBg/white_player/bg_bn/TimerBg").gameObject.SetActive(true);

        // GetCurrentTimeLeft has side effects (a tip at 10 seconds passed, sounds in the last 10
        // seconds), and this method calls it several times in one refresh; PlayCountDownSound's
        // toggle stops a second sound within the same second.
        string strSec = String.Format("{0:D2}", GetCurrentTimeLeft() % 60);
        // Text is minutes:seconds, each two digits; for example, 45 seconds gives 00:45 and 60
        // gives 01:00.
        transform.Find("plBg/black_player/bg_bn/firstStepCount/lbTimeLeft").GetComponent<UILabel>().text = String.Format("{0:D2}", GetCurrentTimeLeft() / 60) + ":" + String.Format("{0:D2}", GetCurrentTimeLeft() % 60);

        // The returned value is clamped at zero, so this branch runs once the first-move limit is
        // used up.
        if (GetCurrentTimeLeft() <= 0)
        {
            IfLessRound();
        }
    }

    /// <summary>
    /// This is the mirror of ShowMySelfFirstPieceCount for the opponent's turn; it only shows the
    /// time and does not call IfLessRound when it reaches zero.
    /// </summary>
    private void ShowOpponentsFirstPieceCount()
    {
        transform.Find("plBg/black_player/bg_bn/firstStepCount").gameObject.SetActive(false);
        transform.Find("plBg/black_player/bg_bn/lbMuBg").gameObject.SetActive(true);
        transform.Find("plBg/black_player/bg_bn/Sprite").gameObject.SetActive(true);
        transform.Find("plBg/black_player/bg_bn/TimerBg").gameObject.SetActive(true);

        transform.Find("plBg/white_player/bg_bn/firstStepCount").gameObject.SetActive(true);
        transform.Find("plBg/white_player/bg_bn/lbMuBg").gameObject.SetActive(false);
        transform.Find("plBg/white_player/bg_bn/Sprite").gameObject.SetActive(false);
        transform.Find("plBg/white_player/bg_bn/TimerBg").gameObject.SetActive(false);

        transform.Find("plBg/white_player/bg_bn/firstStepCount/lbTimeLeft").GetComponent<UILabel>().text = String.Format("{0:D2}", GetCurrentTimeLeft() / 60) + ":" + String.Format("{0:D2}", GetCurrentTimeLeft() % 60);
    }

    /// <summary>
    /// The first-move limit is 30 seconds when the rule's total time is under 600, and 60
    /// otherwise. Time used is the total minus the clock of the side to move. For example, a total
    /// of 1200 with 1185 left for black gives 15 used, and 60 minus 15 leaves 45.
    /// </summary>
    private int GetCurrentTimeLeft()
    {
        // These defaults are returned unchanged when the current stone is neither black nor white:
        // 30 left and 0 passed, so no tip and no sound.
        int timeLeft = 30;
        int totalTime = 30;
        int passtime = 0 ;
        if (RoomManage.getRoomInstance().gameInfo()._rule._totalTime < 600)
        {
            totalTime = 30;
        }
        else
        {
            totalTime = 60;
        }

        if (RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData()._currStone == StoneColor.SC_BLACK)
        {
            passtime = RoomManage.getRoomInstance().gameInfo()._rule._totalTime - RoomManage.getRoomInstance().gameInfo()._blackTimeLeft;
            timeLeft = totalTime - passtime;
        }
        else if (RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData()._currStone == StoneColor.SC_WHITE)
        {
            passtime = RoomManage.getRoomInstance().gameInfo()._rule._totalTime - RoomManage.getRoomInstance().gameInfo()._whiteTimeLeft;
            timeLeft = totalTime - passtime;
        }

        // The tip fires when exactly 10 seconds of the main clock have passed, and only for the
        // local player when it is their move.
        if (passtime == 10)
        {
            string msg = string.Empty;
            if (totalTime == 30)
            {
                msg ="第一手请在30秒内落子";
            }
            else
            {
                msg = "第一手请在1分钟内落子";
            }
            StoneColor Color = RoomManage.getRoomInstance().gameInfo().GetPlayerColor(PlayerDataMgr.GetInstance().GetSelfPlayerUin());
            if(Color == RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData()._currStone)
                MessageBox.ShowBoxCopy(gameObject, msg, BaseBox.EnumBoxType.Tip, 0, true, 1.5f);
        }

        // Sounds are considered only for 1 to 10 seconds left, only on the local player's move,
        // and only when the sound setting is on.
        if (timeLeft <= 10 && timeLeft > 0)
        {
            StoneColor currentStone = RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).currStone();
            StoneColor Color = RoomManage.getRoomInstance().gameInfo().GetPlayerColor(PlayerDataMgr.GetInstance().GetSelfPlayerUin());
            if (Color == RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).currStone() && setXml.m_bSoundPlayer)
            {
                PlayCountDownSound(timeLeft);
            }            
        }
        else if (timeLeft < 0)
        {
            timeLeft = 0;
            Log.Info("GetCurrentTimeLeft: timeLeft is zero ");
        }


        return timeLeft;
    }

    /// <summary>
    /// The sound for each second from 9 down to 1 plays once, because isTimerSound alternates: odd
    /// seconds play when it is false, even seconds play when it is true, and each play flips it.
    /// For example, 9 plays and sets true; later calls at 9 are ignored; 8 plays and sets false.
    /// </summary>
    private void PlayCountDownSound(int timeLeft)
    {
        int sec = timeLeft;
        switch (sec)
        {
            // Reaching 10 resets the toggle, so the sequence that starts at 9 begins in the
            // expected state even after an earlier countdown.
            case 10:
                isTimerSound = false;
                break;
            case 9:
                if (!isTimerSound)
                {
                    isTimerSound = !isTimerSound;
                    ShareSounds.Instance.PlaySound(GameResPath.CountSound9Res);
                }
                break;
            case 8:
                if (isTimerSound)
                {
                    isTimerSound = !isTimerSound;
                    ShareSounds.Instance.PlaySound(GameResPath.CountSound8Res);
                }
                break;
            case 7:
                if (!isTimerSound)
                {
                    isTimerSound = !isTimerSound;
                    ShareSounds.Instance.PlaySound(GameResPath.CountSound7Res);
                }
                break;
            case 6:
                if (isTimerSound)
                {
                    isTimerSound = !isTimerSound;
                    ShareSounds.Instance.PlaySound(GameResPath.CountSound6Res);
                }
                break;
            case 5:
                if (!isTimerSound)
                {
                    isTimerSound = !isTimerSound;
                    ShareSounds.Instance.PlaySound(GameResPath.CountSound5Res);
                }
                break;
            case 4:
                if (isTimerSound)
                {
                    isTimerSound = !isTimerSound;
                    ShareSounds.Instance.PlaySound(GameResPath.CountSound4Res);
                }
                break;
            case 3:
                if (!isTimerSound)
                {
                    isTimerSound = !isTimerSound;
                    ShareSounds.Instance.PlaySound(GameResPath.CountSound3Res);
                }
                break;
            case 2:
                if (isTimerSound)
                {
                    isTimerSound = !isTimerSound;
                    ShareSounds.Instance.PlaySound(GameResPath.CountSound2Res);
                }
                break;
            case 1:
                if (!isTimerSound)
                {
                    isTimerSound = !isTimerSound;
                    ShareSounds.Instance.PlaySound(GameResPath.CountSound1Res);
                }
                break;
        }
    }

    /// <summary>
    /// Restores both panels to normal clock widgets; this is the only place where both timers are
    /// hidden together.
    /// </summary>
    void HideFirstPieceCount()
    {

        transform.Find("plBg/black_player/bg_bn/firstStepCount").gameObject.SetActive(false);
        transform.Find("plBg/black_player/bg_bn/lbMuBg").gameObject.SetActive(true);
        transform.Find("plBg/black_player/bg_bn/Sprite").gameObject.SetActive(true);
        transform.Find("plBg/black_player/bg_bn/TimerBg").gameObject.SetActive(true);

        transform.Find("plBg/white_player/bg_bn/firstStepCount").gameObject.SetActive(false);
        transform.Find("plBg/white_player/bg_bn/lbMuBg").gameObject.SetActive(true);
        transform.Find("plBg/white_player/bg_bn/Sprite").gameObject.SetActive(true);
        transform.Find("plBg/white_player/bg_bn/TimerBg").gameObject.SetActive(true);
    }

    /// <summary>
    /// count is the number of stones captured in the same move, and the method is called once per
    /// stone. If the white_player panel shows the white stone icon, the grave targets map straight
    /// by panel; otherwise they are swapped. This way a captured black stone always lands in the
    /// white stone player's grave, and a captured white stone in the black stone player's grave.
    /// </summary>
    public void EatStoneAni(int count, GameObject stone, StoneColor color)
    {
        GameObject whitePlayerObj;
        GameObject blackPlayerObj;
        if(whiteplayer.transform.Find("StonePanel/stone_white").active)//black player down
        {
            whitePlayerObj = whiteplayer.transform.Find("bg_bn/lbMuBg/lbMu/grave").gameObject;
            blackPlayerObj = blackplayer.transform.Find("bg_bn/lbMuBg/lbMu/grave").gameObject;
        }
        else
        {
            whitePlayerObj = blackplayer.transform.Find("bg_bn/lbMuBg/lbMu/grave").gameObject;
            blackPlayerObj = whiteplayer.transform.Find("bg_bn/lbMuBg/lbMu/grave").gameObject;
        }

        // Both labels are read here but not used later in this method.
        UILabel whiteLabel = whitePlayerObj.transform.parent.GetComponent<UILabel>();
        UILabel blackLabel = blackPlayerObj.transform.parent.GetComponent<UILabel>();
        // Five or fewer stones only blink in place with a ping-pong alpha tween and are destroyed
        // after 0.8 seconds; a TweenAlpha is added when missing, so any stone object works.
        if (count <= 5)
        {
            if (color == StoneColor.SC_BLACK)
            {
                stone.transform.parent = whitePlayerObj.transform;
            }
            else
            {
                stone.transform.parent = blackPlayerObj.transform;
            }
            if (stone.GetComponent<TweenAlpha>() == null)
            {
                stone.AddComponent<TweenAlpha>();
            }
            stone.GetComponent<TweenAlpha>().from = 0.2f;
            stone.GetComponent<TweenAlpha>().to = 1f;
            stone.GetComponent<TweenAlpha>().style = UITweener.Style.PingPong;
            stone.GetComponent<TweenAlpha>().duration = 0.15f;
            stone.GetComponent<TweenAlpha>().ResetToBeginning();
            stone.GetComponent<TweenAlpha>().Play(true);
            Destroy(stone, 0.8f);
        }
        else
        {
            // For more than five stones, the stone must already carry TweenPosition and
            // TweenRotation components, and TweenScale too unless the board size is 9, because
            // they are fetched without being added.
            if (color == StoneColor.SC_BLACK)
            {
                stone.transform.parent = whitePlayerObj.transform;
            }
            else
            {
                stone.transform.parent = blackPlayerObj.transform;
            }
            // Each stone's delay grows by 0.05 seconds, so they leave one after another. When the
            // counter reaches count, both values reset before the delay is assigned. For example,
            // with 6 stones the first five get 0.05 to 0.25, the sixth resets and gets 0, and the
            // next capture starts fresh.
            eatStoneAniDelay += 0.05f;
            eatStoneAniDelayCount++;
            if(eatStoneAniDelayCount == count)
            {
                eatStoneAniDelayCount = 0;
                eatStoneAniDelay = 0;
            }
            stone.GetComponent<TweenPosition>().delay = eatStoneAniDelay;
            stone.GetComponent<TweenPosition>().from = stone.transform.localPosition;
            // The stone flies to the grave's local origin, because it was just parented under the
            // grave object.
            stone.GetComponent<TweenPosition>().to = new Vector3(0, 0, 0);
            stone.GetComponent<TweenPosition>().duration = 0.4f;
            stone.GetComponent<TweenPosition>().PlayForward();
            // The stone is destroyed 0.5 seconds after its own delay, which roughly matches the
            // 0.4 second move and the scale and rotation that start 0.1 seconds later.
            StartCoroutine(desStone(stone, eatStoneAniDelay + 0.5f));
            if (SingletonBase<AppData>.instance.m_SelectBoardSize != 9)
            {
                stone.GetComponent<TweenScale>().from = new Vector3(1f, 1f, 1f);
                stone.GetComponent<TweenScale>().to = new Vector3(1.2f, 1.2f, 1.2f);
                stone.GetComponent<TweenScale>().duration = 0.5f;
                stone.GetComponent<TweenScale>().delay = eatStoneAniDelay + 0.1f;
                stone.GetComponent<TweenScale>().PlayForward();
            }
            stone.GetComponent<TweenRotation>().from = new Vector3(0, 0, 0);
            stone.GetComponent<TweenRotation>().to = new Vector3(360, 0, 0);
            stone.GetComponent<TweenRotation>().style = UITweener.Style.PingPong;
            stone.GetComponent<TweenRotation>().duration = 0.5f;
            stone.GetComponent<TweenRotation>().delay = eatStoneAniDelay + 0.1f;
            stone.GetComponent<TweenRotation>().PlayForward();
        }

        // The sound depends on the size of the capture (1 to 2, 3 to 15, more than 15), and it
        // plays on every call, so a multi-stone capture triggers it once per stone; a count of 0
        // or less plays nothing.
        if (count >= 1 && count <= 2)
        {
            ShareSounds.Instance.PlaySound(GameResPath.ChipOneRes);
        }
        else if (count >=3 && count <= 15)
        {
            ShareSounds.Instance.PlaySound(GameResPath.ChipMany);
        }
        else if (count > 15)
        {
            ShareSounds.Instance.PlaySound(GameResPath.ChipAll);
        }
    }

    /// <summary>
    /// Destroys the object after the wait unless something else has already destroyed it; Unity's
    /// overloaded null check is true for destroyed objects.
    /// </summary>
    private IEnumerator desStone(GameObject obj,float DuraTime)
    {
        yield return new WaitForSeconds(DuraTime);
        if(obj != null)
        {
            Destroy(obj);
        }
    }



    /// <summary>
    /// Counts the label up from 0 to end, one step per frame, and always finishes on end; for
    /// example, end 5 shows 1, 2, 3 and 4 on successive frames and then 5. The jump fields and
    /// Tiziresult are shared fields, so two runs at once would overwrite each other's values.
    /// </summary>
    private IEnumerator JumpNumber(int end, UILabel label)
    {
        jumpEnd = end;
        jumpStart = 0;
        jumpTimes = jumpEnd - jumpStart;
        Tiziresult = jumpStart;
        int delta = (jumpEnd - jumpStart) / jumpTimes;
        for (int i = 0; i < jumpTimes - 1; i++)
        {
            Tiziresult += delta;
            label.text = Tiziresult.ToString();
            // Yielding any plain value makes the coroutine continue on the next frame.
            yield return 1;
        }
        Tiziresult = end;
        label.text = Tiziresult.ToString();
        StopCoroutine(JumpNumber(end, label));
    }

    // game end player info top setting
    void SetGameEndPlayerInfo()
    {
        // TopPlayer is moved to a fixed local position before being filled, so it appears in the
        // same place whatever its earlier state.
        TopPlayer.SetActive(true);
        TopPlayer.transform.localPosition = new Vector3(0, -32, 0);
        // The stone icons follow the local player's colour: the black_player child shows the local
        // colour, and the white_player child shows the other.
        if (GetSelfColor() == (int)StoneColor.SC_BLACK)
        {
            TopPlayer.transform.Find("black_player/StonePanel/stone_white").gameObject.SetActive(false);
            TopPlayer.transform.Find("black_player/StonePanel/stone_black").gameObject.SetActive(true);
            TopPlayer.transform.Find("white_player/StonePanel/stone_white").gameObject.SetActive(true);
            TopPlayer.transform.Find("white_player/StonePanel/stone_black").gameObject.SetActive(false);
        }
        else
        {
            TopPlayer.transform.Find("black_player/StonePanel/stone_white").gameObject.SetActive(true);
            TopPlayer.transform.Find("black_player/StonePanel/stone_black").gameObject.SetActive(false);
            TopPlayer.transform.Find("white_player/StonePanel/stone_white").gameObject.SetActive(false);
            TopPlayer.transform.Find("white_player/StonePanel/stone_black").gameObject.SetActive(true);
        }

        // Seat 0 fills the black_player half and seat 1 the white_player half, matching how Init
        // and SetShareInfo use the seats.
        AsyncImageDownload.CreateSingleton().SetAsyncImage(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).headPicUrl, TopPlayer.transform.Find("black_player/pic_mask/pic_black").gameObject.GetComponent<UITexture>());
        AsyncImageDownload.CreateSingleton().SetAsyncImage(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).headPicUrl, TopPlayer.transform.Find("white_player/pic_mask/pic_white").gameObject.GetComponent<UITexture>());

        UILabel blackName = TopPlayer.transform.Find("black_player/lbName_black").gameObject.GetComponent<UILabel>();
        blackName.text = "[b]" + StringHelper.GetNickName(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName, 10) + "[-]";
        UILabel whiteName = TopPlayer.transform.Find("white_player/lbName_white").gameObject.GetComponent<UILabel>();
        whiteName.text = "[b]" + StringHelper.GetNickName(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).nickName, 10) + "[-]";

        // Game type 1 shows the numeric nRP value, and other types show the grade string; the same
        // split is repeated for each seat here and in SetShareInfo.
        if (SingletonBase<AppData>.instance.m_GameType == 1)//ELO
        {
            TopPlayer.transform.Find("black_player/lbGrade").GetComponent<UILabel>().text = "[b]" + PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nRP + "[-]";
        }
        else
        {
            TopPlayer.transform.Find("black_player/lbGrade").GetComponent<UILabel>().text = "[b]" + UIHelper.GetGradeString(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGrade) + "[-]";
        }

        if (SingletonBase<AppData>.instance.m_GameType == 1)//ELO
        {
            TopPlayer.transform.Find("white_player/lbGrade").GetComponent<UILabel>().text = "[b]" + PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).nRP + "[-]";
        }
        else
        {
            TopPlayer.transform.Find("white_player/lbGrade").GetComponent<UILabel>().text = "[b]" + UIHelper.GetGradeString(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).nGrade) + "[-]";
        }
    }

    /// <summary>
    /// Runs through Invoke from Init, so its name is part of that string call. It fills the share
    /// panel's portrait, name and grade for seats 0 and 1 at the moment it runs; later changes to
    /// player data are not picked up.
    /// </summary>
    public void SetShareInfo()
    {
        m_shareSelfSprite = transform.Find("CombatResult/SharePanel/selfInfo_Sprite/playerframe/player").gameObject.GetComponent<UITexture>();
        AsyncImageDownload.CreateSingleton().SetAsyncImage(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).headPicUrl, m_shareSelfSprite);

        m_shareSelfLabel = transform.Find("CombatResult/SharePanel/selfInfo_Sprite/lbl_username").gameObject.GetComponent<UILabel>();
        m_shareSelfLabel.text = "[b]" + StringHelper.GetNickName(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName, 10) + "[-]";

        m_shareOtherSprite = transform.Find("CombatResult/SharePanel/otherInfo_Sprite/playerframe/player").gameObject.GetComponent<UITexture>();
        AsyncImageDownload.CreateSingleton().SetAsyncImage(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).headPicUrl, m_shareOtherSprite);

        m_shareOtherLabel = transform.Find("CombatResult/SharePanel/otherInfo_Sprite/lbl_username").gameObject.GetComponent<UILabel>();
        m_shareOtherLabel.text = "[b]" + StringHelper.GetNickName(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).nickName, 10) + "[-]";

        if (SingletonBase<AppData>.instance.m_GameType == 1)//ELO
        {
            transform.Find("CombatResult/SharePanel/selfInfo_Sprite/Grade").GetComponent<UILabel>().text = "[b]" + PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nRP + "[-]";
        }
        else
        {
            transform.Find("CombatResult/SharePanel/selfInfo_Sprite/Grade").GetComponent<UILabel>().text = "[b]" + UIHelper.GetGradeString(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGrade) + "[-]";
        }

        if (SingletonBase<AppData>.instance.m_GameType == 1)//ELO
        {
            transform.Find("CombatResult/SharePanel/otherInfo_Sprite/Grade").GetComponent<UILabel>().text = "[b]" + PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).nRP + "[-]";
        }
        else
        {
            transform.Find("CombatResult/SharePanel/otherInfo_Sprite/Grade").GetComponent<UILabel>().text = "[b]" + UIHelper.GetGradeString(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).nGrade) + "[-]";
        }
    }

    /// <summary>
    /// The colour comes back as an int so that it can be compared with the StoneColor casts used by
    /// the side helpers below.
    /// </summary>
    private int GetSelfColor()
    {
        return (int)RoomManage.getRoomInstance().gameInfo().GetPlayerColor(PlayerDataMgr.GetInstance().GetSelfPlayerUin());
    }

    /// <summary>
    /// Black maps to left and white to right, and any other value gives TS_NONE; InitGame passes
    /// this to SetSideSign.
    /// </summary>
    private TurnSide GetLeftRightStatus()
    {
        if (GetSelfColor() == (int)StoneColor.SC_BLACK)
        {
            return TurnSide.TS_LEFT;
        }
        else if (GetSelfColor() == (int)StoneColor.SC_WHITE)
        {
            return TurnSide.TS_RIGHT;
        }
        return TurnSide.TS_NONE;
    }

    /// <summary>
    /// The local player's colour always maps to the left side and the other colour to the right.
    /// For example, if the local player is white, white gives left and black gives right. If the
    /// local colour is unknown, or the argument is neither colour, the result is TS_NONE.
    /// </summary>
    private TurnSide GetSideByColor(int color)
    {
        TurnSide ts = TurnSide.TS_NONE;
        if (GetSelfColor() == (int)StoneColor.SC_BLACK)
        {
            if (color == (int)StoneColor.SC_BLACK)
            {
                ts = TurnSide.TS_LEFT;
            }
            else if (color == (int)StoneColor.SC_WHITE)
            {
                ts = TurnSide.TS_RIGHT;
            }
        }
        else if (GetSelfColor() == (int)StoneColor.SC_WHITE)
        {
            if (color == (int)StoneColor.SC_BLACK)
            {
                ts = TurnSide.TS_RIGHT;
            }
            else if (color == (int)StoneColor.SC_WHITE)
            {
                ts = TurnSide.TS_LEFT;
            }
        }
        return ts;
    }

    /// <summary>
    /// The left side is the blackplayer panel and the right side is whiteplayer, whatever the stone
    /// colour; callers must handle null, which is returned for TS_NONE.
    /// </summary>
    private GameObject GetSideObjectByColor(int color)
    {
        if (GetSideByColor(color) == TurnSide.TS_LEFT)
        {
            return blackplayer;
        }
        else if (GetSideByColor(color) == TurnSide.TS_RIGHT)
        {
            return whiteplayer;
        }
        return null;
    }

    /// <summary>
    /// init own game , show own data page
    /// </summary>
    public void InitGame()
    {


        Log.Info(" GameView InitGame ");

        // Cancelling first keeps a repeated InitGame from stacking several pending MatchingAniTips
        // calls.
        CancelInvoke("MatchingAniTips");

        // Common rooms of the locking type schedule the matching tip only for 9, 13 and 19 boards;
        // with any other board size they return without scheduling it. Either way the rest of the
        // setup is skipped.
        if (CurrentGameType == GameRoomType.Common && SingletonBase<AppData>.instance.GetRoomType() == (int)SpecialRoomType.RT_LOCKING)
        {
            if (RoomManage.getRoomInstance().gameInfo().rule()._boardSize == BoardSize.BS_9 || RoomManage.getRoomInstance().gameInfo().rule()._boardSize == BoardSize.BS_13 || RoomManage.getRoomInstance().gameInfo().rule()._boardSize == BoardSize.BS_19)
            {
                Log.Info("__roomLockedInfo.lockStage__" + SingletonBase<AppData>.instance.GetRoomLockedMatchingAinState());
                Invoke("MatchingAniTips", 0.5f);
            }
            return;
        }
        else if (CurrentGameType == GameRoomType.Common && SingletonBase<AppData>.instance.GetAIState())
        {
            Log.Info("__roomLockedInfo.lockStage__" + SingletonBase<AppData>.instance.GetRoomLockedMatchingAinState());
            Invoke("MatchingAniTips", 0.5f);
            return;
        }
        ChatBg.SetActive(true);
        // The side sign is set before the clocks and the board refresh, so the clocks are drawn
        // against the correct sides.
        SetSideSign(GetLeftRightStatus());
        OnOffLineState(true);
        // Each colour's clock receives its main time left, its countdown count, its countdown time
        // left and the rule's countdown length from the room's game info.
        SetGameTime((int)StoneColor.SC_BLACK, RoomManage.getRoomInstance().gameInfo()._blackTimeLeft, RoomManage.getRoomInstance().gameInfo()._blackCountdownCount, RoomManage.getRoomInstance().gameInfo()._blackCountdownLeft, RoomManage.getRoomInstance().gameInfo().rule()._countdownTime);
        SetGameTime((int)StoneColor.SC_WHITE, RoomManage.getRoomInstance().gameInfo()._whiteTimeLeft, RoomManage.getRoomInstance().gameInfo()._whiteCountdownCount, RoomManage.getRoomInstance().gameInfo()._whiteCountdownLeft, RoomManage.getRoomInstance().gameInfo().rule()._countdownTime);
        Log.Info("GameView InitGame, RefreshBoard");
        RefBoard();

        // The trend panel always lists the black player on top and the white player below, taken
        // from the game info rather than the view seats.
        transform.Find("plBg/bg_bamboo/Panel/theTrend/PlayerUp/PlayerName").GetComponent<UILabel>().text = StringHelper.GetNickName(RoomManage.getRoomInstance().gameInfo().blackPlayer().nickname(), 10);
        transform.Find("plBg/bg_bamboo/Panel/theTrend/PlayerDown/PlayerName").GetComponent<UILabel>().text = StringHelper.GetNickName(RoomManage.getRoomInstance().gameInfo().whitePlayer().nickname(), 10);

        //for local AI move just after some time
        if (RoomManage.getRoomInstance().gameInfo().rule().gameType() == GameType.GT_AI)
        {
            // The AI move is requested when the handicap is 2 or more and the local player is
            // black, or when the handicap is under 2 and the local player is white. In those cases
            // the chat button is also disabled.
            if ((RoomManage.getRoomInstance().gameInfo().rule().handicap() >= 2 && RoomManage.getRoomInstance().gameInfo().blackPlayer().id() == PlayerDataMgr.GetInstance().GetSelfPlayerUin()) || (RoomManage.getRoomInstance().gameInfo().rule().handicap() < 2 && RoomManage.getRoomInstance().gameInfo().whitePlayer().id() == PlayerDataMgr.GetInstance().GetSelfPlayerUin()))
            {
                Invoke("ReqAiMove", 2);
                transform.Find("Panel/chat").gameObject.GetComponent<UIButton>().enabled = false;
            }
        }
    }
    /// <summary>
    /// Reqs the ai move.
    /// </summary>
    public void ReqAiMove()
    {
        // This only dispatches the event, and the AI move itself is handled by a listener; the
        // method is called by name through Invoke, so its name must stay as it is.
        dispatcher.Dispatch(GameViewEvent.ReqAIMove);
    }
}
