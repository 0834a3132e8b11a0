/*
 * Builds the local game once the AI engine answers the init request. It reads the settings stored
 * by AIServerInitCommand and seats the two view seats as black and white. It sets up an AI game
 * rule carrying the engine's game tag, starts the game in the room and dispatches MakeQuicklyGame.
 * An error reply instead turns off the player-to-AI timer and dispatches AISetGameInfo.
 */
using strange.extensions.command.impl;
using RenviNor;
using UnityEngine;
using sellalia;

public class AIServerInitCommandRsp : EventCommand {
	public AIServerInitCommandRsp() {
	}

	public override void Execute() {

		T2UMsgAIServerInit serverinit = (T2UMsgAIServerInit)evt.data;

        bool init = true;
        if (serverinit.iEno == (int)HWEngineError.ERROR)
        {
            if (init)
            {
                SingletonBase<AppData>.instance.SetPlayerToAITimerState(false);
                init = false;
                dispatcher.Dispatch(GameCommandEvent.AISetGameInfo);
                return;
            }

        }
      

        StoneColor initcolor;
        AIServerInitData data = SingletonBase<AppData>.instance.GetAIServerInitTemp();
        initcolor = (StoneColor)data.chColor;

        PlayerInfo blackPlayer, whitePlayer;
        blackPlayer = new PlayerInfo();
        whitePlayer = new PlayerInfo();
        // chColor is view seat 0's colour. When it is black, seat 0 plays black and seat 1 white;
        // any other value makes seat 0 white.
        if (initcolor == StoneColor.SC_BLACK) {
            blackPlayer.setId(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).playerUin);
            blackPlayer.setNickname(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName);
            whitePlayer.setId(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).playerUin);
            whitePlayer.setNickname(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).nickName);
        } else {
            blackPlayer.setId(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).playerUin);
            blackPlayer.setNickname(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).nickName);
            whitePlayer.setId(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).playerUin);
            whitePlayer.setNickname(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName);
        }
        
		GameRule gameRule = new GameRule ();
		gameRule.setGameType (GameType.GT_AI);
		gameRule.setHandicap(SingletonBase<AppData> .instance.GetAIServerInitTemp().chHandcap);
		// With no handicap the komi is set to 650 in the rule's units; any handicap sets it to 0.
		if (gameRule.handicap () == 0) {
			gameRule.setKomi (650);
		} else {
			gameRule.setKomi (0);
		}

		// Time, countdown and allowance values are fixed here rather than taken from the init
		// data.
		gameRule.setTotalTime (3600);
		gameRule.setCountdownTime (120);
		gameRule.setCountdownCount (3);
		gameRule.setAllowRetractCount (1000);
		gameRule.setAllowDraw (true);
		gameRule.setAllowDrawCount (1000);
		gameRule.SetAllowJudgeSituation (true);
		// The size asked for: AppData.BoardSize is the matching view's own choice (9 until one is
		// made), which the hall's 19-line AI game does not set.
		gameRule.setBoardSize((BoardSize)data.chBoardSize);
		gameRule.setChineseRule (false);
		// Later engine requests read this tag back through rule().aiGameTag().
		gameRule.setAiGameTag (serverinit.iGameTag);
		RoomManage.getRoomInstance().BeginGame(blackPlayer,whitePlayer,gameRule);
		dispatcher.Dispatch (GameCommandEvent.MakeQuicklyGame);
  
	}
}
