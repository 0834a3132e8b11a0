/*
 * Holds the small, serializable identity of a player: id, names, grade, country, club, avatar and
 * occupation code. The occupation tests compare _occupation with single PLAYER_OCCUPATION values,
 * or groups of them, and some also use the grade. GetSortOccupation() turns the code into a sort
 * rank. Two copy methods fill the fields from a PlayerEntry or from another PlayerInfo, and both
 * fall back to reset() when given null.
 */
using System;

namespace sellalia
{
    [Serializable]
    public class PlayerInfo
    {
        public long _id;
        public string _username;
        public string _nickname;
        public Grade _grade;
        public CountryCode _country;
        public int _clubId;
        public int _avatar;
        public int _occupation;  // 大师职业状态, 按位排列, 所有时间只能有一个状态
        public string _avatar_md5;

        public PlayerInfo()
        {
            this.reset();
        }
        public void reset()
        {
            // Uses -1 for the empty id, unlike the 0 used by Player and PlayerEntry.
            this._id = -1;
            this._username = string.Empty;
            this._nickname = string.Empty;
            this._grade = Grade.GradeInvalid;
            this._country = CountryCode.CC_UNKNOWN;
            this._clubId = 0;
            this._avatar = 0;
            this._occupation = 0;
            this._avatar_md5 = string.Empty;
        }

        public long id() { return this._id; }

        public void setId(long value) { this._id = value; }
        public string username() { return this._username; }

        public void setUsername(string value) { this._username = value; }

        public string nickname() { return this._nickname; }

        public void setNickname(string value) { this._nickname = value; }

        public string globalName() { return this._nickname; }

        public Grade grade() { return this._grade; }

        public CountryCode country() { return this._country; }

        public void setCountry(CountryCode value) { this._country = value; }

        public int clubID() { return this._clubId; }

        public void setClubID(int value) { this._clubId = value; }

        public int icon() { return this._avatar; }

        public void setIcon(int value) { this._avatar = value; }

        public void setGrade(Grade value) { this._grade = value; }

        public int occupation() { return _occupation; }
        public void setOccupation(int occ_value) { _occupation = occ_value; }

        public string avatarMd5() { return _avatar_md5; }
        public void setAvatarMd5(string avatar_md5) { _avatar_md5 = avatar_md5; }

        public bool isGoldChampion() { return _occupation == ((int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_WORLD_PORFESSIONAL); }
        public bool isSilverChampoin() { return _occupation == ((int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_NATIONAL_PROFESSIONAL_PLAYER); }
        public bool isIronChampion() { return _occupation == ((int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_NATIONAL_AMATEUR_CHAMPION); }
        public bool isOccAmateur() { return _occupation == ((int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_AMATEUR); }
        public bool isOccProfessional() { return _occupation == ((int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_PROFESSIONAL); }
        /// <summary>
        /// True for the professional, world professional, national professional and national
        /// amateur champion codes, or for any grade from GradeP1 upward, compared by the grade's
        /// enum order.
        /// </summary>
        public bool IsProfessional() {
            return _occupation == (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_PROFESSIONAL || _occupation == (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_WORLD_PORFESSIONAL || _occupation == (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_NATIONAL_PROFESSIONAL_PLAYER || _occupation == (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_NATIONAL_AMATEUR_CHAMPION || _grade >= Grade.GradeP1;
        }
        public bool IsProfessionalChampion() { return _occupation == (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_WORLD_PORFESSIONAL || _occupation == (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_NATIONAL_PROFESSIONAL_PLAYER; }
        public bool IsProfessionalRealName() { return _grade >= Grade.GradeP1; }
        /// <summary>
        /// Also counts GradeA9 as P9 when IsProfessional() holds, so an A9 with a professional
        /// occupation code passes.
        /// </summary>
        public bool IsP9() { return _grade == Grade.GradeP9 || (_grade == Grade.GradeA9 && IsProfessional()); }
        /// <summary>
        /// Requires _occupation to equal 3 exactly, beside GradeA9.
        /// </summary>
        public bool IsA9() { return _grade == Grade.GradeA9 && _occupation == 3; }



        /// <summary>
        /// A null entry leaves the object blank with id -1; otherwise every field is overwritten
        /// from the entry and a log line is written.
        /// </summary>
        public void fromPlayerEntry(PlayerEntry pPlayerEntry)
        {
            if (pPlayerEntry != null)
            {
                RalmevelLog.ShowLog("fromPlayerEntry");

                this._id = pPlayerEntry.id();
                this._username = pPlayerEntry.username();
                this._nickname = pPlayerEntry.nickname();
                this._grade = pPlayerEntry.grade();
                this._country = pPlayerEntry.country();
                this._clubId = pPlayerEntry.clubID();
                this._avatar = pPlayerEntry.icon();
                this._occupation = pPlayerEntry.occupation();
                this._avatar_md5 = pPlayerEntry.avatar_md5();
            }
            else
            {
                reset();
            }
        }
        /// <summary>
        /// Copies every field but the id from the source, then always sets the id from the
        /// argument. Even a null source ends with that id: fromPlayerInfo(42, null) leaves blank
        /// fields and id 42.
        /// </summary>
        public void fromPlayerInfo(long id, PlayerInfo pPlayerInfo)
        {
            if (pPlayerInfo != null)
            {
                RalmevelLog.ShowLog("pPlayerInfo3");

                this._username = pPlayerInfo.username();
                this._nickname = pPlayerInfo.nickname();
                this._grade = pPlayerInfo.grade();
                this._country = pPlayerInfo.country();
                this._clubId = pPlayerInfo.clubID();
                this._avatar = pPlayerInfo.icon();
                this._occupation = pPlayerInfo.occupation();
                this._avatar_md5 = pPlayerInfo.avatarMd5();
            }
            else
            {
                this.reset();
            }
            this._id = id;
        }

        /// <summary>
        /// Gives the same ranking as PlayerEntry.get_occupation_level() but returns the enum. Codes
        /// not listed keep the starting PO_NORMAL.
        /// </summary>
        public PLAYER_SORT_OCCUPATION GetSortOccupation()
        {
            PLAYER_SORT_OCCUPATION o = PLAYER_SORT_OCCUPATION.PO_NORMAL;
            switch (_occupation)
            {
                case (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_NORMAL:
                    o = PLAYER_SORT_OCCUPATION.PO_NORMAL;
                    break;
                case (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_PROFESSIONAL:
                    o = PLAYER_SORT_OCCUPATION.PO_OCCUPATION;
                    break;
                case (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_WORLD_PORFESSIONAL:
                    o = PLAYER_SORT_OCCUPATION.PO_WORLD_CHAMPION;
                    break;
                case (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_AMATEUR:
                    o = PLAYER_SORT_OCCUPATION.PO_AMATEUR;
                    break;
                case (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_NATIONAL_PROFESSIONAL_PLAYER:
                    o = PLAYER_SORT_OCCUPATION.PO_NATIONAL_CHAMPION;
                    break;
                case (int)PLAYER_OCCUPATION.PLAYER_OCCUPATION_NATIONAL_AMATEUR_CHAMPION:
                    o = PLAYER_SORT_OCCUPATION.PO_AMATEUR_CHAMPION;
                    break;
            }
            return o;
        }
    }
}
