/*
 * Holds the latest per-scene online counts in a shared list and answers head-count queries from
 * it. Callers fill the single instance with Clear and Add, then ask for sums over fixed groups of
 * scene IDs, for totals, or for the board size and scene type tied to an ID. Every query scans
 * nodeList afresh, so results reflect whatever was added since the last Clear, and nothing is
 * cached or deduplicated.
 */
using UnityEngine;
using System.Collections.Generic;
using RenviNor;

public class SceneNumMode
{
    public List<_SceneOnlineNodeEx> nodeList = new List<_SceneOnlineNodeEx>();
    private static SceneNumMode m_instance;
    /// <summary>
    /// Created lazily on the first call and returned unchanged afterwards; the class declares no
    /// private constructor, so other instances can still be made with new.
    /// </summary>
    public static SceneNumMode GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new SceneNumMode();
        }
        return m_instance;
    }

    /// <summary>
    /// These are plain stored values, and nothing in this class reads them.
    /// </summary>
    private int nGameID;
    public int NGameID
    {
        get { return nGameID; }
        set { nGameID = value; }
    }

    private int nSceneNum;
    public int NSceneNum
    {
        get { return nSceneNum; }
        set { nSceneNum = value; }
    }


    /// <summary>
    /// Clear and Add are the only writers here apart from direct access to the public nodeList, and
    /// Add does not check for an existing entry with the same unSceneID.
    /// </summary>
    public void Clear()
    {
        nodeList.Clear();
    }
    public void Add(_SceneOnlineNodeEx onlinenode)
    {
        nodeList.Add(onlinenode);
    }
    /// <summary>
    /// 通过场景ID获取当前是在线人数
    /// </summary>
    /// <param name="nSceneId"></param>
    /// <returns></returns>
    public _SceneOnlineNodeEx FindSceneInfoById(int nSceneId)
    {
        // When no node matches, the freshly built node is returned, so the adders below use
        // whatever a new _SceneOnlineNodeEx holds. When several nodes match, the last one in the
        // list wins because the loop never stops early.
        _SceneOnlineNodeEx findSceneInfo = new _SceneOnlineNodeEx();
        foreach (_SceneOnlineNodeEx ssn in nodeList)
        {
            if (ssn.unSceneID == nSceneId)
            {
                findSceneInfo = ssn;
            }
        }
        return findSceneInfo;
    }

    /// <summary>
    /// 获得围棋激情休闲场的在线人数
    /// </summary>
    public uint GetNegoXxdyOnlineNum()
    {
        uint totalNumber = 0;
        
        totalNumber += FindSceneInfoById(15369).unOnline;
        return totalNumber;
    }
    
    /// <summary>
    /// 获得围棋段位竞技场的在线人数
    /// </summary>
    public uint GetNegoDwjjOnlineNum()
    {
        uint totalNumber = 0;
        
        totalNumber += FindSceneInfoById(14369).unOnline;
        return totalNumber;
    }

    /// <summary>
    /// 获得围棋在线人数
    /// </summary>
    public uint GetNegoOnlineNum()
    {
        uint totalNumber = 0;
        
        totalNumber += FindSceneInfoById(15369).unOnline;
        totalNumber += FindSceneInfoById(14369).unOnline;
        return totalNumber;
    }
    
    /// <summary>
    /// 获得休闲对弈19路的在线人数
    /// </summary>
    public uint GetXxdyOnlienNum19()
    {
        uint number = 0;

        // The 19, 13 and 9 pairs here and below use the same IDs that GetBoardSizeById maps to
        // those sizes; for example, 1369 and 5369 both map to 19.
        number += FindSceneInfoById(1369).unOnline;
        number += FindSceneInfoById(5369).unOnline;
        return number;
    }
    /// <summary>
    ///  获得休闲对弈13路的在线人数
    /// </summary>
    /// <returns></returns>
    public uint GetXxdyOnlienNum13()
    {
        uint number = 0;
        number += FindSceneInfoById(3369).unOnline;
        number += FindSceneInfoById(6369).unOnline;
        return number;
    }
    /// <summary>
    /// 获得休闲对弈9路的在线人数
    /// </summary>
    public uint GetXxdyOnlienNum9()
    {
        uint number = 0;
        number += FindSceneInfoById(4369).unOnline;
        number += FindSceneInfoById(7369).unOnline;
        return number;
    }

    /// <summary>
    /// 获得段位竞技9路的在线人数
    /// </summary>
    public uint GetDwjjOnlienNum9()
    {
        uint number = 0;
        number += FindSceneInfoById(12369).unOnline;
        number += FindSceneInfoById(11369).unOnline;
        return number;
    }

    /// <summary>
    ///  获得段位竞技13路的在线人数
    /// </summary>
    /// <returns></returns>
    public uint GetDwjjOnlienNum13()
    {
        uint number = 0;
        number += FindSceneInfoById(10369).unOnline;
        number += FindSceneInfoById(9369).unOnline;
        return number;
    }
    /// <summary>
    ///  获得段位竞技19路的在线人数
    /// </summary>
    /// <returns></returns>
    public uint GetDwjjOnlienNum19()
    {
        uint number = 0;
        number += FindSceneInfoById(20369).unOnline;
        number += FindSceneInfoById(8369).unOnline;
        return number;
    }
    /// <summary>
    /// 获得段位竞技的在线人数
    /// </summary>
    /// <returns></returns>
    public uint GetDwjjOnlienNum()
    {
        // Adds the same six IDs as the three board-size queries above combined, so it equals their
        // sum; for example, counts of 4, 3 and 5 from the 19, 13 and 9 queries give 12.
        uint number = 0;
        number += FindSceneInfoById(20369).unOnline;
        number += FindSceneInfoById(8369).unOnline;
        number += FindSceneInfoById(10369).unOnline;
        number += FindSceneInfoById(9369).unOnline;
        number += FindSceneInfoById(12369).unOnline;
        number += FindSceneInfoById(11369).unOnline;
        return number;
    }
    /// <summary>
    /// 获得休闲对弈的在线人数
    /// </summary>
    /// <returns></returns>
    public uint GetXxdyOnlienNum()
    {
        uint number = 0;
        // Built from the three board-size queries rather than by listing IDs, so it covers 1369,
        // 5369, 3369, 6369, 4369 and 7369.
        number += GetXxdyOnlienNum19();
        number += GetXxdyOnlienNum13();
        number += GetXxdyOnlienNum9();
        return number;
    }

    /// <summary>
    /// 根据场景ID获得棋盘路数
    /// </summary>
    public int GetBoardSizeById (int sceneid)
    {
        // Returns 0 for any ID outside the twelve listed.
        switch (sceneid)
        {
            case 1369:
            case 5369:
            case 20369:
            case 8369:
                return 19;
            case 3369:
            case 6369:
            case 10369:
            case 9369:
                return 13;
            case 4369:
            case 7369:
            case 12369:
            case 11369:
                return 9 ;
        }
        return 0;
    }
    /// <summary>
    /// 根据场景ID获得场景类型
    /// </summary>
    public GameSceneType GetGameTypeById(int sceneid)
    {
        // Every ID not listed, including 21369, 15369 and 14369, ends in the default and is
        // reported as Renji.
        switch (sceneid)
        {
            case 1369:
            case 5369:
            case 3369:
            case 6369:
            case 4369:
            case 7369:
                return GameSceneType.Xiuxian;
            case 20369:
            case 8369:
            case 10369:
            case 9369:
            case 12369:
            case 11369:
                return GameSceneType.Duanwei;
            default:
                {
                    return GameSceneType.Renji;
                }
        }
    }
    
    /// <summary>
    /// 获得总人数
    /// </summary>
    /// <returns></returns>
    public uint GetTotalPlayerNumber()
    {
        uint totalPlayerNumber = 0;
       
        for(int i = 0; i < nodeList.Count; i++)
        {
            totalPlayerNumber += nodeList[i].unOnline;
        }
       
        return totalPlayerNumber;
    }
    
    /// <summary>
    /// 获得休闲对弈、段位竞技、酒馆对弈总人数
    /// </summary>
    /// <returns></returns>
    public uint GetQuickPlayerNumber()
    {
        uint quickPlayerNumber = 0;
        
        for (int i = 0; i < nodeList.Count; i++)
        {
            uint sceneId = nodeList[i].unSceneID;
            // Excludes exactly the five IDs that GetSlowPlayerNumber includes, so between them the
            // two methods count every node once. For example, nodes 1369:10, 20369:4 and 21369:2
            // give 10 quick and 6 slow out of 16. 20369 is also counted in the 19 group above.
            if (sceneId != 20369 && sceneId != 21369 && sceneId != 22369
                && sceneId != 23369 && sceneId != 24369)
            {
                quickPlayerNumber += nodeList[i].unOnline;
            }
        }

        return quickPlayerNumber;
    }
    
    /// <summary>
    /// 获得慢棋总人数
    /// </summary>
    /// <returns></returns>
    public uint GetSlowPlayerNumber()
    {
        uint slowPlayerNumber = 0;
        
        for (int i = 0; i < nodeList.Count; i++)
        {
            uint sceneId = nodeList[i].unSceneID;
            if (sceneId == 20369 || sceneId == 21369 || sceneId == 22369
                || sceneId == 23369 || sceneId == 24369)
            {
                slowPlayerNumber += nodeList[i].unOnline;
            }
        }
        
        return slowPlayerNumber;
    }
    
    /// <summary>
    /// 根据场景获得人数
    /// </summary>
    /// <param name="sceneID"></param>
    /// <returns></returns>
    public uint GetPlayerNumBySceneID(int sceneID)
    {
        uint playerNumBySceneID = 0;
        for (int i = 0; i < nodeList.Count; i++)
        {
            if (nodeList[i].unSceneID == sceneID)
            {
                // Unlike FindSceneInfoById, this returns 0 when no node matches, and with
                // duplicates it keeps the last match's count rather than their sum.
                playerNumBySceneID = nodeList[i].unOnline;
            }
        }
        return playerNumBySceneID;
    }
}
