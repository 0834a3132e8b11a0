using strange.extensions.command.impl;

/// <summary>
/// The main server connection state (T2UMsgMainsvrReconnectInfo: 0 lost, 1 waiting to reconnect,
/// 2 reconnected). The room view reads it as its reconnect type (1 reconnecting, 2 reconnected)
/// on its next frame once the game has begun.
/// </summary>
public class MainsvrReconnectCommand : EventCommand
{
    public override void Execute()
    {
        int info = (evt.data is RenviNor.T2UMsgMainsvrReconnectInfo) ? ((RenviNor.T2UMsgMainsvrReconnectInfo)evt.data).reconnectInfo : 0;
        GlobalView.Instance.SetReconnectType(info == 2 ? 2 : 1);
    }
}
