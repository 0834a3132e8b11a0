using System.Collections.Generic;

/// <summary>
/// The fetched broadcast lists, by show type (TFetchResultDic of GameTelecastManager).
/// </summary>
public interface IBroadcastAndWatchChessDic
{
    Dictionary<int, TFetchResultData> AddQueryTFetchData(int count, RenviNor.TFetchResult[] msg);
}
