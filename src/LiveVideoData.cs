/*
 * Holds one live-video entry read from XML: its room ids and the tab shown first.
 */
using UnityEngine;

public class LiveVideoData
{
    public enum TabType{
        Guide = 0,
        Chat = 1,
        Video = 2,
    }

    public string RoomId;
    public string LiveChessRoomType;
    public string LiveChessRoomId;
    public TabType DefaultTabType;
}
