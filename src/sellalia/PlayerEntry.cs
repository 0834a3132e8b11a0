/*
 * Holds one player as shown in lists, with identity, grade, points, win and loss totals, VIP and
 * occupation flags, membership and notice settings. Accessors wrap the public fields.
 * get_occupation_level() turns the occupation code into a sort rank, and getAutoSortFactors()
 * keeps a snapshot of the grade so that sorting can use a value that changes only when asked.
 * fromPlayerEntry() copies another entry's fields and, optionally, its notice settings. The
 * constructor does not call reset(), so fields hold the language defaults, with null strings,
 * until reset() runs.
 */
namespace sellalia
{
    public class PlayerEntry
    {
        /// <summary>
        /// Same layout of _vip_level as in Player: the level in the low 8 bits, then the blue, year
        /// and super flag bits.
        /// </summary>
        private const int BD_LEVEL_MASK = 0xff;
        private const int BD_BIT = 0x100;
        private const int BD_YEAR_BIT = 0x200;
        private const int BD_SUPER_BIT = 0x400;
        public long _id;
        public CountryCode _country;
        public string _username;
        public string _nickname;
        public int _clubID;
        public bool _canInvite;
        public Grade _grade;
        public int _rankingPoint; // 段位赛积分
        public int _solsavioPoint; // 积分
        public PlayerStatus _status;
        public int _totalLost;
        public int _totalWon;
        public long _money2;
        public int _avatar;
        public int _ranking;
        public GenderType _gender;
        public ShengxiaoType _shengxiao;
        public bool _gm;
        public int _vip_level;
        /// <summary>
        /// Compared by exact equality with PLAYER_OCCUPATION values, so only one of the is_*
        /// occupation tests can be true at a time.
        /// </summary>
        public int _occupation;  // 大师职业状态, 按位排列, 所有时间只能有一个状态
        public int _member_type; // 0:白 1:蓝 2:黑
        public ulong _member_end_date;  // 会员截至时间

        public int _gm_level;                /* 管理员权限 */
        public bool _isGuest;
        public string _avatar_md5;
        public int _online_notice;
        public int _play_notice;
        /// <summary>
        /// Grade snapshot read by getAutoSortFactors(); it changes only when that method is called
        /// with update set.
        /// </summary>
        public Grade _oldGrade;

        /// <summary>
        /// Leaves every field at its language default; call reset() to get the empty strings and
        /// GradeInvalid grades it sets.
        /// </summary>
        public PlayerEntry()
        {

        }
        ~PlayerEntry()
        {
        }

        /// <summary>
        /// _solsavioPoint is not cleared here and keeps its previous value.
        /// </summary>
        public void reset()
        {
            // Unlike Player.reset(), this sets _canInvite to false and the grade to GradeInvalid,
            // and also resets _oldGrade so that a later sort snapshot starts from an invalid
            // grade.
            this._id = 0;
            this._country = CountryCode.CC_UNKNOWN;
            this._username = string.Empty;
            this._nickname = string.Empty;
            this._clubID = 0; ;
            this._canInvite = false;
            this._grade = Grade.GradeInvalid;
            this._rankingPoint = 0;
            this._status = PlayerStatus.PS_IDLE;
            this._totalLost = 0;
            this._totalWon = 0;
            this._money2 = 0;
            this._avatar = 0;
            this._ranking = 0;
            this._gender = GenderType.Gender_MALE;
            this._shengxiao = ShengxiaoType.SX_0;
            this._gm = false;
            this._vip_level = 0;
            this._occupation = 0;
            this._member_type = 0;
            this._member_end_date = 0;
            this._gm_level = 0;
            this._isGuest = false;
            this._online_notice = 0;
            this._play_notice = 0;
            this._avatar_md5 = string.Empty;
            this._oldGrade = Grade.GradeInvalid;
        }
        public long id()
        {
            return this._id;
        }
        public void setId(long value)
        {
            this._id = value;
        }
        public CountryCode country()
        {
            return this._country;
        }
        public void setCountry(CountryCode value)
        {
            this._country = value;
        }
        public int icon()
        {
            return this._avatar;
        }
        public void setIcon(int value)
        {
            this._avatar = value;
        }
        public string username()
        {
            return this._username;
        }
        public void setUsername(string value)
        {
            this._username = value;
        }
        public string nickname()
        {
            return this._nickname;
        }
        public void setNickname(string value)
        {
            this._nickname = value;
        }
        /// <summary>
        /// Returns the nickname, exactly as nickname() does.
        /// </summary>
        public string globalName()
        {
            return this._nickname;
        }
        public int clubID()
        {
            return this._clubID;
        }
        public void setClubID(int value)
        {
            this._clubID = value;
        }
        public bool canInvite()
        {
            return this._canInvite;
        }
        public Grade grade()
        {
            return this._grade;
        }
        public void setGrade(Grade value)
        {
            this._grade = value;
        }
        public int rankingPoint() { return this._rankingPoint; }

        public void setRankingPoint(int value) { this._rankingPoint = value; }

        public int solsavioPoint() { return this._solsavioPoint; }

        public void setSolsavioPoint(int value) { this._solsavioPoint = value; }

        public PlayerStatus status()
        {
            return this._status;
        }
        public int totalLost()
        {
            return this._totalLost;
        }
        public int totalWon()
        {
            return this._totalWon;
        }
        public long money2()
        {
            return this._money2;
        }
        public void setMoney2(long value)
        {
            this._money2 = value;
        }
        public bool gm()
        {
            return this._gm;
        }
        public void setGm(bool value)
        {
            this._gm = value;
        }
        public int vip_level()
        {
            return this._vip_level;
        }
        public void setVip_level(int value)
        {
            this._vip_level = value;
        }
        public int blue_diamond_level()
        {
            return (_vip_level & BD_LEVEL_MASK);
        }
        public bool is_blue_diamond()
        {
            return (_vip_level & BD_BIT) != 0;
        }
        public bool is_year_blue_diamond()
        {
            return (_vip_level & BD_YEAR_BIT) != 0;
        }
        public bool is_super_blue_diamond()
        {
            return (_vip_level & BD_SUPER_BIT) != 0;
        }
        public int occupation() { return _occupation; }
        public void set_avatar_md5(string avatarmd5) { _avatar_md5 = avatarmd5; }
        public string avatar_md5() { return _avatar_md5; }
        public void set_member_type(int value) { this._member_type = value; }

        public ulong member_end_date()
        {
            return this._member_end_date;
        }
        public void set_member_end_date(ulong value) { this._member_end_date = value; }
        public void set_occupation(int occupation_value) { _occupation = occupation_value; }

        public bool is_amateur_chess_player() { return _occupation == (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_AMATEUR; }
        public bool is_occupation_chess_player() { return _occupation == (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_PROFESSIONAL; }
        public bool is_champion_chess_player() { return _occupation == (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_WORLD_PORFESSIONAL; }
        public bool is_champion_national_chess_player() { return _occupation == (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_NATIONAL_PROFESSIONAL_PLAYER; }

        /// <summary>
        /// Turns the single occupation code into a sort rank. Any code not listed, including 0,
        /// gives PO_NORMAL.
        /// </summary>
        public int get_occupation_level()
        {
            int occ_level = 0;
            switch (_occupation)
            {
                case (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_WORLD_PORFESSIONAL:
                    occ_level = (int)PLAYER_SORT_OCCUPATION.PO_WORLD_CHAMPION;
                    break;
                case (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_NATIONAL_PROFESSIONAL_PLAYER:
                    occ_level = (int)PLAYER_SORT_OCCUPATION.PO_NATIONAL_CHAMPION;
                    break;
                case (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_PROFESSIONAL:
                    occ_level = (int)PLAYER_SORT_OCCUPATION.PO_OCCUPATION;
                    break;
                case (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_NATIONAL_AMATEUR_CHAMPION:
                    occ_level = (int)PLAYER_SORT_OCCUPATION.PO_AMATEUR_CHAMPION;
                    break;
                case (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_AMATEUR:
                    occ_level = (int)PLAYER_SORT_OCCUPATION.PO_AMATEUR;
                    break;
                default:
                    occ_level = (int)PLAYER_SORT_OCCUPATION.PO_NORMAL;
                    break;
            }
            return occ_level;
        }

        int gm_level() { return _gm_level; }
        bool isGuest() { return _isGuest; }
        void setIsGuest(bool value) { _isGuest = value; }
        int online_notice() { return _online_notice; }
        void set_online_notice(int notice) { _online_notice = notice; }
        int play_notice() { return _play_notice; }
        void set_play_notice(int notice) { _play_notice = notice; }

        /// <summary>
        /// Copies identity, grade, points, status, totals, avatar and flags from another entry.
        /// _rankingPoint and _money2 are not copied. When bAll is true, fromFriendEntry() also
        /// copies the two notice settings.
        /// </summary>
        void fromPlayerEntry(PlayerEntry pPlayerEntry, bool bAll = true)
        {
            this._id = pPlayerEntry.id();
            this._country = pPlayerEntry.country();
            this._username = pPlayerEntry.username();
            this._nickname = pPlayerEntry.nickname();
            this._clubID = pPlayerEntry.clubID();
            this._canInvite = pPlayerEntry.canInvite();
            this._grade = pPlayerEntry.grade();
            this._solsavioPoint = pPlayerEntry.solsavioPoint();
            this._status = pPlayerEntry.status();
            this._totalLost = pPlayerEntry.totalLost();
            this._totalWon = pPlayerEntry.totalWon();
            this._avatar = pPlayerEntry._avatar;
            this._ranking = pPlayerEntry._ranking;
            this._gender = pPlayerEntry._gender;
            this._shengxiao = pPlayerEntry._shengxiao;
            this._gm = pPlayerEntry.gm();
            this._vip_level = pPlayerEntry.vip_level();
            this._occupation = pPlayerEntry.occupation();
            this._member_type = pPlayerEntry.member_type();
            this._member_end_date = pPlayerEntry.member_end_date();
            this._avatar_md5 = pPlayerEntry.avatar_md5();
            if (bAll)
            {
                this.fromFriendEntry(pPlayerEntry);
            }
        }
        /// <summary>
        /// Copies only the online and play notice settings, leaving every other field as it is.
        /// </summary>
        void fromFriendEntry(PlayerEntry pPlayerEntry)
        {
            this._online_notice = pPlayerEntry.online_notice();
            this._play_notice = pPlayerEntry.play_notice();
        }

        int member_type() { return 0; }

        /// <summary>
        /// Prefers the nickname, then the username. When both equal string.Empty, it returns
        /// string.Empty.
        /// </summary>
        public string getDisplayName()
        {
            if (_nickname != string.Empty)
                return _nickname;
            else if (_username != string.Empty)
                return _username;

            return string.Empty;
        }
        /// <summary>
        /// Returns the snapshot taken on the previous call, then, if update is set, replaces it
        /// with the current grade. For example, with _oldGrade A and _grade B, a call with update
        /// returns A and stores B, and the next call returns B.
        /// </summary>
        void getAutoSortFactors(out Grade oldGrade, bool update = true)
        {
            oldGrade = this._oldGrade;
            if (update)
            {
                //* 在业务逻辑中，排序函数中只使用了_oldGrade属性，每一次排序都刷新排序
                //* 导致向下排序很快，然后无法达到稳定点。我把相关的地方删除。
                //* 只是为玩家重刷界面获取grade的时候排序
                this._oldGrade = this._grade;
            }
        }

    }
}
