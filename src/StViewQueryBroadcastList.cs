/*
 * Payload for QueryBroadcastListReqCommand, which copies the start index and page size into its
 * fetch slot.
 */
using UnityEngine;

public struct StViewQueryBroadcastList
{
    public int iStartIndex;
    public int iStepNum;

    public StViewQueryBroadcastList(int startIndex, int stepNum)
    {
        iStartIndex = startIndex;
        iStepNum = stepNum;
    }
}
