/*
 * Forwards the incoming event object unchanged as the payload of GameCommandEvent.ErrorCode on the
 * game dispatcher.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using ZalnoMex;

public class GameErrorCommand : EventCommand
{

    public GameErrorCommand()
        : base()
    {
    }

    public override void Execute()
    {
        dispatcher.Dispatch(GameCommandEvent.ErrorCode,evt);
    }
}
