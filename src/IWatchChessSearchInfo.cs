using System.Collections.Generic;

/// <summary>
/// One list of broadcast shows, as fetched or searched (TFetchResultData of GameTelecastManager).
/// </summary>
public interface IWatchChessSearchInfo
{
    void Reset();

    List<BroadcastShowInfo> AddShowInfo(int startIndex, int showInfoNum, RenviNor.TShowInfo[] msg);
}
