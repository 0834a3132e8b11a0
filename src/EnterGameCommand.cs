/*
 * Enters a game scene: it sends a quick-enter message for the scene ID in the event data, then
 * records in GameView.CurGameRoomType which room type that ID belongs to.
 */
using System.Runtime.InteropServices;
using strange.extensions.command.impl;

public class EnterGameCommand : EventCommand
{

    public override void Execute()
    {
        int sceneId = (int)evt.data;

        // The room type is set straight after sending, without waiting for any reply, so it
        // changes even if entry later fails.
        EnterRoomReq(sceneId);

        switch (sceneId)
        {
            case 14369:
            case 16369:
            case 18369:
            case 20369:
            case 21369:
            case 23369:
            case 25369:
                {
                    GameView.CurGameRoomType = GameView.WQGameRoomType.DuanWei;
                }
                break;
            case 15369:
            case 17369:
            case 19369:
            case 22369:
            case 24369:
                {
                    GameView.CurGameRoomType = GameView.WQGameRoomType.YouYi;
                }
                break;
            case 13369:
                {
                    GameView.CurGameRoomType = GameView.WQGameRoomType.Friend;
                }
                break;

            // A scene ID not listed above leaves CurGameRoomType at its previous value.
            default:
                break;
        }
    }

    /// <summary>
    /// Packs the scene ID into a U2TMsgQuickEnterGame, logs it and sends it through unmanaged
    /// memory that is released right after the call.
    /// </summary>
    private void EnterRoomReq(int sceneId)
    {
        RenviNor.U2TMsgQuickEnterGame quickEnterGame = new RenviNor.U2TMsgQuickEnterGame();
        quickEnterGame.cmdId = (int)NECmd.NEC_CMDID_QBW2U_SCENECLIENT_QUICKENTERGAME;
        quickEnterGame.sceneId = sceneId;

        Log.Info("EnterGameCommand::SendEnterRoomRequest sceneId: " + quickEnterGame.sceneId);

        var size = Marshal.SizeOf(quickEnterGame);
        var ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(quickEnterGame, ptr, false);

        int result = TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr); 
    }
}
