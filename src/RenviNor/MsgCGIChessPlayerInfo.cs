namespace RenviNor
{
    /// <summary>
    /// The player-information CGI answer (JSON fields by name): identity, names, dan, records by
    /// game kind, recent results ('1' win, '0' loss) and the avatar (a negative avatarid means a
    /// custom picture addressed by uid and avatar_md5). uid 0 means no such player.
    /// </summary>
    public class MsgCGIChessPlayerInfo
    {
        public long uid;
        public int gender;
        public string nickname = string.Empty;
        public string surename = string.Empty;
        public string globalname = string.Empty;
        public int grade;
        public int suregrade;
        public int occupation;
        public int country;
        public int mark;
        public int clienttype;
        public int avatarid;
        public string avatar_md5 = string.Empty;
        public string platalbum = string.Empty;
        public string last_perf = string.Empty;
        public int won;
        public int lost;
        public int promotion_won;
        public int promotion_lost;
        public int friend_won;
        public int friend_lost;
        public int match_won;
        public int match_lost;
    }
}
