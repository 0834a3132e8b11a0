/*
 * Event command with an empty Execute, plus a SetPlayers helper that registers two players with
 * PlayerDataMgr. Seat 0 is built from the login uin and the view-seat-0 player's nickname and
 * avatar URL. Seat 1 gets id and uin 1 and a fixed nickname.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using ZalnoMex;
using sellalia;
using System.Text;
using RenviNor;

public class InitGameCommand : EventCommand
{

    public InitGameCommand()
        : base()
    {
    }

    public override void Execute()
    {
    }

    public void SetPlayers()
    {
        T2UMsgUserEnter player;
        player = default(T2UMsgUserEnter);
        player.gender = 0;
        // The login uin is cast to int for playerId and to uint for playerUin.
        player.playerId = (int)PlayerLoginDataMgr.GetInstance().GetLoginDataUin();
        player.playerUin = (uint)(PlayerLoginDataMgr.GetInstance().GetLoginDataUin());
        player.nickName = Encoding.UTF8.GetBytes(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName);
        player.headPicUrl = Encoding.UTF8.GetBytes(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).headPicUrl);
        player.seatId = 0;
        PlayerDataMgr.GetInstance().AddPlayer(player);
        // The same struct variable is reused; every field is reassigned before the second
        // AddPlayer, and seat 1 reuses the seat-0 avatar URL.
        player.gender = 0;
        player.playerId = 1;
        player.playerUin = 1;
        player.nickName = Encoding.UTF8.GetBytes("机器人");
        player.headPicUrl = Encoding.UTF8.GetBytes(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).headPicUrl);
        player.seatId = 1;
        PlayerDataMgr.GetInstance().AddPlayer(player);
    }
}
