/*
 * Keeps the client-side profile of a player: identity, grade, country, currency, win/lose/escape
 * tallies for several kinds of game, VIP and occupation flags, room locations and a few counters.
 * Static instances hold the local player and a player chosen from the server's side, and static
 * fields record where to go after entering the game. Most members are plain getters and setters
 * over public fields. Derived answers come from bit tests on _vip_level and _occupation, a scan of
 * the _lastPerf string, and member_type(), which ranks grade and occupation ahead of the stored
 * membership and feeds research_count().
 */
using UnityEngine;

namespace sellalia
{
    /// <summary>
    /// Win, lose and escape counts for one kind of game. It is a struct, so the accessors on Player
    /// hand out copies, and changing a copy leaves the player's record unchanged.
    /// </summary>
    public struct PerfromanceRecord
    {
        public int win;
        public int lose;
        public int escape;

        /// <summary>
        /// Counts every finished game, escapes included. For example, 3 wins, 2 losses and 1 escape
        /// give 6.
        /// </summary>
        public int games() { return this.win + this.lose + this.escape; }

        public void reset()
        {
            this.win = 0;
            this.lose = 0;
            this.escape = 0;
        }
    }

    /// <summary>
    /// Pairs a room number with the player's role in that room; Player keeps up to MAX_ROOM_NUM of
    /// these.
    /// </summary>
    public struct RoomLocInfo
    {
        public int roomNo;
        public RoomPlayerRole role;

        /// <summary>
        /// Returns the entry to its empty state: room 0 and role RPR_NONE.
        /// </summary>
        public void reset()
        {
            this.roomNo = 0;
            this.role = RoomPlayerRole.RPR_NONE;
        }
    }

    public class Player
    {

        /// <summary>
        /// Shared instance created when the class is first used; every caller reads and writes the
        /// same object.
        /// </summary>
        public static Player thePlayer = new Player();
        public static Player selePlayer = new Player(); //服务器角度所选择的选手
        public static int WantToServer = 0;  //进入游戏后想去的服务器
        public static int WantToRoom = 0;  //进入游戏后想去的房间
		public static bool WantToAutoInvite = false;  //进入游戏后自动邀请
        /// <summary>
        /// Fixes the length of _roomLocInfo; roomLocInfo(i) accepts only indexes 0 to 9.
        /// </summary>
        public const int MAX_ROOM_NUM = 10;
        public long _id;
        public string _username;
        public string _nickname;
        public int _gender;
        public Grade _grade;
        public string _gradeLabel;
        public string _countryLabel;
        public CountryCode _country;
        public int _gameAvatar;        /* 小游戏头像 */
        public string _clubName;
        public int _ranking;      /* 排名 */
        public int _rankingPoint; // 段位赛积分
        public int _solsavioPoint; // 积分
        public long _money1;
        public long _money2;

        /* 对局记录 */
        public long _money2Record;
        public int _activity;     /* 活跃度 */
        public string _lastPerf;  /* "+-+-+-+-+-+-+-+-+-+-" */
        public PerfromanceRecord _betPerf;
        public PerfromanceRecord _currPerf;
        public PerfromanceRecord _friendlyPerf;
        public PerfromanceRecord _promotionPerf;
        public PerfromanceRecord _totalPerf;
		public PerfromanceRecord _matchPerf;
        public PerfromanceRecord _gradeTotalPerf;
        public bool _gm;
        public int _vip_level;
        public int _occupation; // 大师职业状态,按位排列, 所有时间只能有一个状态
        // 低9位 低1位为11级职业棋手, 低2位为10级冠军棋手
        public int _member_type; // 0:白 1:蓝 2:黑
        public ulong _member_end_date;  // 会员截至时间

        public PlayerStatus _status;
        public bool _canInvite;
        public int _gm_level;                /* 管理员权限 */
        public bool _isGuest;
        public string _avatar_md5;
        public string _qq_nickname;  /* 个人资料 qq昵称 */
        public string _qq_gender;  /* 个人资料 qq性别 */
		
		public int _serverId;
        /// <summary>
        /// Allocated once with all entries zeroed; reset() sets _roomLocInfoCount to 0 but does not
        /// clear the array itself.
        /// </summary>
        public RoomLocInfo[] _roomLocInfo = new RoomLocInfo[MAX_ROOM_NUM];
        public int _roomLocInfoCount;
        public int _serverVersion;
        public long _clubId;
        public int _clubPosId;
        public int _audioType;	//可用音频类型
        public int exitToHallCount = 0;	//退出到大厅次数
        public int regPromptCount = 0;  //新登录提示次数
        
        /// <summary>
        /// Starts as null, and reset() does not create it, so readers must allow for null.
        /// </summary>
        public hash_map<long, int> m_mapTodayPromotionInfo = null;

        public vector<long> m_vecTmpBlackNames = new vector<long>();
        
        /// <summary>
        /// Appends without checking for duplicates, so the same id can be stored twice. reset()
        /// does not empty this list.
        /// </summary>
        public void addToBlackNames(long id)
        {
            m_vecTmpBlackNames.push_back(id);
        }
        /// <summary>
        /// Calling reset() here gives the fields set there their initial values; most strings start
        /// as string.Empty rather than null.
        /// </summary>
        public Player()
        {
            this.reset();
        }
        ~Player()
        {
        }
        public long id() { return this._id; }
        public Grade grade() { return this._grade; }
        public void setGrade(Grade value) { this._grade = value; }
        public string userName() { return this._username; }
        public string nickName() { return this._nickname; }
        /// <summary>
        /// Returns the nickname, exactly as nickName() does.
        /// </summary>
        public string globalName() { return this._nickname; }
        public CountryCode country() { return this._country; }
        public int gameAvatar() { return this._gameAvatar; }
        public int rankingPoint() { return this._rankingPoint; }
        public int solsavioPoint() { return this._solsavioPoint; }

        public long money2() { return this._money2; }

        public void setMoney2(long value) { this._money2 = value; }

        public long MoneyRecord() { return this._money2Record; }
        public void set_member_type(int value) { this._member_type = value; }

        public ulong member_end_date() { return this._member_end_date; }
        public void set_member_end_date(ulong value) { this._member_end_date = value; }
        public bool gm() { return this._gm; }
        public void setGm(bool value) { this._gm = value; }
        /* VIP *************************************************/
        public bool blue_diamond() { if ((_vip_level & 0x100) > 0) return true; else return false; }
        public int vip_level() { return this._vip_level; }
        public void setVip_level(int value) { this._vip_level = value; }
        /// <summary>
        /// The low 8 bits of _vip_level carry the level and bits 0x100, 0x200 and 0x400 carry the
        /// flags. For example, 0x305 gives level 5 with the blue and year flags set and the super
        /// flag clear.
        /// </summary>
        public int blue_diamond_level() { return (_vip_level & 0xff); }
        public bool is_blue_diamond() { return (_vip_level & 0x100) != 0; }
        public bool is_year_blue_diamond() { return (_vip_level & 0x200) != 0; }
        public bool is_super_blue_diamond() { return (_vip_level & 0x400) != 0; }
        /********************************************************/

        /* 职业状态 ********************************************/
        public int occupation() { return _occupation; }
        public void set_occupation(int occupation_value) { _occupation = occupation_value; }
        /// <summary>
        /// Uses bit tests on _occupation, so a value with both low bits set makes both this and
        /// is_champion_chess_player() return true.
        /// </summary>
        public bool is_occupation_chess_player() { return (_occupation & 1) != 0; }
        public bool is_champion_chess_player() { return (_occupation & 2) != 0; }
        /********************************************************/

        public string avatar_md5() { return _avatar_md5; }
        public string qq_nickname() { return _qq_nickname; }
        public void set_qq_nickname(string qqnickname) { _qq_nickname = qqnickname; }
        public string qq_gender() { return _qq_gender; }
        public void set_qq_gender(string qqgender) { _qq_gender = qqgender; }

        public void set_canInvite(bool canInvite) { _canInvite = canInvite; }

        public int gm_level() { return this._gm_level; }

        public void setGm_level(int value) { this._gm_level = value; }

        public bool isGuest() { return this._isGuest; }

        public void setIsGuest(bool value) { this._isGuest = value; }

        public PlayerStatus status() { return this._status; }

        public bool canInvite() { return this._canInvite; }
        public string lastPerf() { return this._lastPerf; }

        public void setLastPerf(string value) { this._lastPerf = value; }

        /// <summary>
        /// Counts '+' as a win and '-' as a loss and ignores any other character, so total is won
        /// plus lost rather than the string length. For example, "+-+x" gives won 2, lost 1 and
        /// total 3, and an empty string gives zeros. Total is written only at the end; won and lost
        /// are cleared first.
        /// </summary>
        public void GetLastPerfStat(ref int total, ref int won, ref int lost)
        {
            int i;
            won = 0;
            lost = 0;
            for (i = 0; i < _lastPerf.Length; i++)
            {
                if (_lastPerf[i] == '+')
                    won++;
                else if (_lastPerf[i] == '-')
                    lost++;
            }
            total = won + lost;
        }

        /// <summary>
        /// Each performance accessor returns a copy of the struct, so a caller that changes it must
        /// write it back through the field.
        /// </summary>
        public PerfromanceRecord totalPerf() { return this._totalPerf; }

        public PerfromanceRecord promotionPerf() { return this._promotionPerf; }

        public PerfromanceRecord friendlyPerf() { return this._friendlyPerf; }

        public PerfromanceRecord currPerf() { return this._currPerf; }

        public PerfromanceRecord betPerf() { return this._betPerf; }

        public PerfromanceRecord matchPerf() { return this._matchPerf; }

        public PerfromanceRecord gradeTotalPerf() { return this._gradeTotalPerf; }

        public int serverId() { return this._serverId; }

        public int roomLocInfoCount() { return this._roomLocInfoCount; }

        /// <summary>
        /// Returns a copy of the entry. Indexes up to 9 are valid even when they are at or beyond
        /// _roomLocInfoCount.
        /// </summary>
        public RoomLocInfo roomLocInfo(int i) { return this._roomLocInfo[i]; }

        public int serverVersion() { return this._serverVersion; }

        public void setServerVersion(int value) { this._serverVersion = value; }

        public long clubId() { return this._clubId; }

        public int clubPosId() { return this._clubPosId; }

        public void setAudioType(int value) { this._audioType = value; }

        public int getAudioType() { return this._audioType; }

        /// <summary>
        /// Clears identity, currency, the five performance records listed here, flags and counters.
        /// _matchPerf, _gradeTotalPerf, the qq fields, the club id and position, and the two
        /// collections keep their values. Note that _canInvite becomes true.
        /// </summary>
        public void reset()
        {
            this._id = 0;
            this._username = string.Empty;
            this._nickname = string.Empty;
            this._gender = 0;
            this._grade = default(Grade);
            this._gradeLabel = string.Empty;
            this._countryLabel = string.Empty;
            this._country = CountryCode.CC_UNKNOWN;
            this._gameAvatar = 0;
            this._clubName = string.Empty;
            this._ranking = 0;
            this._rankingPoint = 0;
            this._solsavioPoint = 0;
            this._money1 = 0;
            this._money2 = 0;
            this._money2Record = 0;
            this._activity = 0;
            this._lastPerf = string.Empty;
            this._betPerf.reset();
            this._currPerf.reset();
            this._friendlyPerf.reset();
            this._promotionPerf.reset();
            this._totalPerf.reset();
            this._gm = false;
            this._vip_level = 0;
            this._occupation = 0;
            this._member_type = 0;
            this._member_end_date = 0;
            this._status = PlayerStatus.PS_IDLE;
            this._canInvite = true;
            this._gm_level = 0;
            this._isGuest = false;
            this._avatar_md5 = string.Empty;
            this._serverId = 0;
            this._roomLocInfoCount = 0;
            this._serverVersion = 0;
            this._audioType = 0;
            this.exitToHallCount = 0;
            this.regPromptCount = 0;
        }

        /// <summary>
        /// Accepts only audio types from 1 to 100 inclusive; 0, negative values and values above
        /// 100 all mean no audio.
        /// </summary>
        public bool canAudio()
        {
            if (_audioType > 0 && _audioType <= 100)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Grade GradeP1 or above, or one of the four listed occupation values, returns 2 at once,
        /// whatever membership is stored. Otherwise a stored type of 0 yields 1 for the amateur
        /// occupation and 0 for anything else, and any other stored type is returned as is. For
        /// example, a grade below P1 with the amateur occupation and _member_type 0 gives 1.
        /// </summary>
        public int member_type()
        {
            if (grade() >= Grade.GradeP1)
            {
                return 2;
            }

            if (_occupation == 2 || _occupation == 1 || _occupation == (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_NATIONAL_PROFESSIONAL_PLAYER || _occupation == (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_NATIONAL_AMATEUR_CHAMPION)
            {
                return 2;
            }

            if (_member_type == 0)
            {
                return _occupation == (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_AMATEUR ? 1 : 0;
            }

            if (_member_end_date == 0)
            {
                return _member_type;
            }
            else
            {
                return _member_type;
            }
        }

        /// <summary>
        /// Maps the membership from member_type() to an allowance of 1, 3 or 5. Any other value
        /// keeps the starting count of 1.
        /// </summary>
        public int research_count()
        {
            int count = 1;
            switch (member_type())
            {
                case 0:
                    break;
                case 1:
                    count = 3;
                    break;
                case 2:
                    count = 5;
                    break;
            }
            return count;
        }
    }
}
