using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

/// <summary>
/// Calls the web service whose address the view gives (a splash picture, a gift, after login).
/// HallMediator passes the view's whole event, so its data is unwrapped.
/// </summary>
public class CallWebServiceCommand : EventCommand
{
    public override void Execute()
    {
        object data = evt.data;
        if (data is IEvent)
        {
            data = ((IEvent)data).data;
        }
        string url = data as string;
        if (string.IsNullOrEmpty(url))
        {
            return;
        }
        HttpRequest.Request(url, delegate(object[] result)
        {
            Log.Info("CallWebServiceCommand " + url + " answered " + (result.Length > 0 ? result[0] : null));
        });
    }
}
