/// <summary>
/// A callback with any number of arguments: event handlers of EventManager, answers of
/// NetRRManager and HttpRequest.
/// </summary>
public delegate void CallBack(params object[] data);
