/*
 * Small payload types passed between views and commands. StViewQueryChess carries the start index
 * and step count that QueryPlayerChessReqCommand copies into its paging request.
 * T2UMsgQueryPlayerChessRsp-like classes carry a result code and decoded description text.
 */
using strange.extensions.mediation.impl;
using strange.extensions.context.impl;
using strange.extensions.context.api;
using UnityEngine;
using System;

using RenviNor;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;


public class T2UMsgQueryPlayerChessRsp
{
    public int iResultID;          //结果ID
    public Int16 nDescLen;       //错误描述长度
    public string szDesc;           //错误描述
}

public struct StViewQueryChess
{
    public int iStartIndex;
    public int iStepNum;

    /// <summary>
    /// The second argument becomes iStepNum, the page size used in the request.
    /// </summary>
    public StViewQueryChess(int startindex,int setpnum)
    {
        iStartIndex = startindex;
        iStepNum = setpnum;
    }
}

public struct MarqueeData
{
    public int iStartIndex;
    public int iStepNum;

    public MarqueeData(int startIndex, int stepNum)
    {
        iStartIndex = startIndex;
        iStepNum = stepNum;
    }
}

public struct StViewQueryRankList
{
    public int iStartIndex;
    public int iStepNum;

    public StViewQueryRankList(int startIndex, int stepNum)
    {
        iStartIndex = startIndex;
        iStepNum = stepNum;
    }
}
