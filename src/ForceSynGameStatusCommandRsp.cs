/*
 * Logs, then dispatches GameCommandEvent.SynGameStatus with no payload, so the incoming response
 * becomes a game-status sync event for listeners.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using ZalnoMex;

public class ForceSynGameStatusCommandRsp : EventCommand
{

	public ForceSynGameStatusCommandRsp()
		: base()
	{
	}
	
	public override void Execute()
	{
        Log.Info("ForceSynGameStatusCommandRsp Execute");
        dispatcher.Dispatch(GameCommandEvent.SynGameStatus);


    }
}
