/*
 * Turns a make-rule notification into a started room game: Execute casts the event payload, calls
 * BeginGame, then dispatches MakeQuicklyGame, so listeners run after the room game has begun.
 * BeginGame works out which of the two view seats holds black, builds both player records and a
 * rule object from the notification, starts the room game and sets both offline-time allowances.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using Proto = ZalnoMex;
using sellalia;
using strange.extensions.command.api;
using strange.extensions.command.impl;

public class MakeQuicklyGameCommand : EventCommand
{

    public MakeQuicklyGameCommand()
	{
	}

    public override void Execute()
    {
        BeginGame((ZalnoMex.TCMD_NOTIFY_MAKERULE)evt.data);
        dispatcher.Dispatch(GameCommandEvent.MakeQuicklyGame);
    }

    /// <summary>
    /// Begins the room's game with the players and the rule of MakeRuleInfo (MakeRuleCommand too).
    /// </summary>
    public static void BeginGame(ZalnoMex.TCMD_NOTIFY_MAKERULE MakeRuleInfo)
    {

        int judgeInt = PlayerDataMgr.GetInstance().GetPlayerViewSeatIdBySeatId(MakeRuleInfo.iBlackSeatID);

        sellalia.StoneColor stoneColor = sellalia.StoneColor.SC_BLACK;

        // stoneColor ends up as the colour of view seat 0: if the black seat maps to view seat 0
        // it is black, and any other view seat makes it white.
        if (judgeInt == 0)
        {
            stoneColor = sellalia.StoneColor.SC_BLACK;
        }
        else
        {
            stoneColor = sellalia.StoneColor.SC_WHITE;
        }


        sellalia.PlayerInfo blackPl = new sellalia.PlayerInfo();
        sellalia.PlayerInfo whitePl = new sellalia.PlayerInfo();

        // Only view seats 0 and 1 are read; for example, if the black seat maps to view seat 1,
        // view seat 1's player becomes black and view seat 0's player white.
        if (stoneColor == sellalia.StoneColor.SC_BLACK)
        {
            blackPl.setId(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).playerUin);
            blackPl.setNickname(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName);

            whitePl.setId(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).playerUin);
            whitePl.setNickname(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).nickName);
        }
        else
        {

            blackPl.setId(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).playerUin);
            blackPl.setNickname(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).nickName);

            whitePl.setId(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).playerUin);
            whitePl.setNickname(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName);
        }

        GameType gameType = sellalia.GameType.GT_UNKNOWN;

        // Play types 1 and 2 are mapped by name, while any other number is cast straight to
        // GameType, so its value must match that enum.
        if (MakeRuleInfo.iPlayType == 1)
        {
            gameType = GameType.GT_FRIENDLY;
        }
        else if (MakeRuleInfo.iPlayType == 2)
        {
            gameType = GameType.GT_PROMOTION;
        }
        else
        {
            gameType = (GameType)MakeRuleInfo.iPlayType;
        }

        sellalia.GameRule gameRule = new GameRule();

        gameRule.setGameType(gameType);

        gameRule.setHandicap(MakeRuleInfo.stRule.nHandicapNum);

        // Komi is stored as an integer in hundredths and truncated: 7.5 becomes 750, and 6.375
        // becomes 637.
        gameRule.setKomi((int)(MakeRuleInfo.stRule.fKomi * 100));
        gameRule.setTotalTime(MakeRuleInfo.stRule.nBasicSecond);
        gameRule.setCountdownTime(MakeRuleInfo.stRule.nByoyomiSecond);
        gameRule.setCountdownCount(MakeRuleInfo.stRule.nAllowOverTimes);
        gameRule.setAllowRetractCount(MakeRuleInfo.stRule.nAllowTakeBack);
        // The draw field serves both as a flag, where non-zero allows draws, and as the allowed
        // draw count.
        gameRule.setAllowDraw(MakeRuleInfo.stRule.nAllowDraw == 0 ? false : true);
        gameRule.setAllowDrawCount(MakeRuleInfo.stRule.nAllowDraw);
        gameRule.SetAllowJudgeSituation(MakeRuleInfo.stRule.nAllowPositionalJudgement == 0 ? false : true);
        gameRule.setBoardSize((sellalia.BoardSize)MakeRuleInfo.stRule.nBoardSize);
        gameRule.setChineseRule(MakeRuleInfo.stRule.nRule == 0 ? false : true);
        // The invalid-round value is read only when the extra rule buffer holds at least two
        // bytes, as a 16-bit integer from its first two bytes in the machine's byte order.
        if (MakeRuleInfo.stRule.nMoreRuleInfoLen >= 2)
        {
            gameRule.setInvalidRound(BitConverter.ToInt16(MakeRuleInfo.stRule.szMoreRuleInfoBuffer, 0));
        }

        // The room game is begun before the offline time is set, and both sides get the same
        // offline allowance from the rule.
        RoomManage.getRoomInstance().BeginGame(blackPl, whitePl, gameRule);
        RoomManage.getRoomInstance().gameInfo().setBlackOfflineTimeLeft(MakeRuleInfo.stRule.iAllowOffLineTime);
        RoomManage.getRoomInstance().gameInfo().setWhiteOfflineTimeLeft(MakeRuleInfo.stRule.iAllowOffLineTime);
    }
}
