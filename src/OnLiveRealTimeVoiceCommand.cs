/*
 * Re-dispatches the incoming event's payload unchanged as LiveCommandEvent.OnLiveRealTimeVoiceCmd
 * on the same dispatcher.
 */
using strange.extensions.command.impl;
using strange.extensions.command.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

public class OnLiveRealTimeVoiceCommand : EventCommand {
    public override void Execute() {
        dispatcher.Dispatch(LiveCommandEvent.OnLiveRealTimeVoiceCmd, evt.data);
    }
}
