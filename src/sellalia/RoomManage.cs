namespace sellalia
{
    /// <summary>
    /// The rooms of the client, one of each kind: the game being played, the live game being
    /// watched, the reference board where variations are tried, and the record (chess book) being
    /// read.
    /// </summary>
    public class RoomManage
    {
        static PlayRoom _playRoom = new PlayRoom();
        static LiveRoom _liveRoom = new LiveRoom();
        static RefBookRoom _refBookRoom = new RefBookRoom();
        static LocalRoom _chessbookRoom = new LocalRoom();

        public static PlayRoom getRoomInstance() { return _playRoom; }
        public static LiveRoom getLiveRoom() { return _liveRoom; }
        public static RefBookRoom getRefBookRoom() { return _refBookRoom; }
        public static LocalRoom getChessbookRoom() { return _chessbookRoom; }
    }
}
