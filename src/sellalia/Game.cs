/*
 * Holds one game's state for the client: rule, seats, roles, clocks, offline flags, allowances and
 * result. Clock data flows through three steps: setCountdownInfo or ResetPlayerData loads both
 * clocks and the start tick, SetNextMove hands the turn over and restarts timing from a tick, and
 * each CountDown call charges the seconds since its previous call to one side through RunClock.
 * Offline state is a non-zero status per side, and the offline() method combines the two sides
 * into one colour value. The result stays unset until SetResult, and GetResult reports whether it
 * was set.
 */
namespace sellalia
{
    /// <summary>
    /// One game's data: rule, players, status, the clocks of both sides (seconds; the *Base values
    /// and the tick of the last move let the running side's clock be computed), offline state,
    /// the allowances left (draw, skip, retract), who manages / operates / explains, and the result.
    /// </summary>
    public class Game
    {
        public GameRule _rule = new GameRule();
        public PlayerInfo _blackPlayer = new PlayerInfo();
        public PlayerInfo _whitePlayer = new PlayerInfo();
        public GameStatus _status = GameStatus.GS_UNKNOW;
        public string _gameName = string.Empty;
        public string _dateTime = string.Empty;
        public long _gameNo;
        public long _manager;
        public long _operator;
        public long _explainer;

        public int _blackTimeLeft, _blackCountdownLeft, _blackCountdownCount;
        public int _whiteTimeLeft, _whiteCountdownLeft, _whiteCountdownCount;
        public int _blackTimeLeftBase, _blackCountdownLeftBase;
        public int _whiteTimeLeftBase, _whiteCountdownLeftBase;
        public int _blackAte, _whiteAte;
        public ulong _blackTimeoutTick, _whiteTimeoutTick;   // offline status of each side (GameInfoOfflineStatus)
        public int _blackOfflineTimeLeft, _whiteOfflineTimeLeft;
        public StoneColor _nextMove = StoneColor.SC_BLACK;
        public long _lastMoveTick;
        /// <summary>
        /// Milliseconds under one whole second left over from the last CountDown. They are added to
        /// the next elapsed time so fractions are not lost, and SetNextMove clears them.
        /// </summary>
        public long _tickRemainder;
        public bool _timeActive;

        public int _drawRemaining, _skipRemaining, _retractRemaining, _usedResearchCount;
        public bool _blackContinue = true, _whiteContinue = true, _contineStatus = true;
        public bool _drawStatus = true, _countStatus = true;
        public StoneColor _winner = StoneColor.SC_NONE;
        public int _resultPoints;
        public bool _hasResult;
        public bool _speaking;

        public Game() { reset(); }

        public void reset()
        {
            _rule = new GameRule();
            _blackPlayer = new PlayerInfo();
            _whitePlayer = new PlayerInfo();
            _status = GameStatus.GS_UNKNOW;
            _gameName = string.Empty;
            _dateTime = string.Empty;
            _gameNo = 0; _manager = 0; _operator = 0; _explainer = 0;
            _blackTimeLeft = _blackCountdownLeft = _blackCountdownCount = 0;
            _whiteTimeLeft = _whiteCountdownLeft = _whiteCountdownCount = 0;
            _blackTimeLeftBase = _blackCountdownLeftBase = _whiteTimeLeftBase = _whiteCountdownLeftBase = 0;
            _blackAte = _whiteAte = 0;
            _blackTimeoutTick = _whiteTimeoutTick = 0;
            _blackOfflineTimeLeft = _whiteOfflineTimeLeft = 0;
            _nextMove = StoneColor.SC_BLACK;
            _lastMoveTick = 0;
            _timeActive = false;
            _drawRemaining = _skipRemaining = _retractRemaining = _usedResearchCount = 0;
            _blackContinue = _whiteContinue = _contineStatus = true;
            _drawStatus = _countStatus = true;
            _winner = StoneColor.SC_NONE;
            _resultPoints = 0;
            _hasResult = false;
            _speaking = false;
        }

        public object Clone()
        {
            // MemberwiseClone copies every field shallowly, so the players are rebuilt to keep the
            // clone from sharing PlayerInfo objects with this game. The _rule object is still
            // shared, so changing its fields affects both games.
            Game game = (Game)MemberwiseClone();
            game._blackPlayer = new PlayerInfo();
            game._blackPlayer.fromPlayerInfo(_blackPlayer.id(), _blackPlayer);
            game._whitePlayer = new PlayerInfo();
            game._whitePlayer.fromPlayerInfo(_whitePlayer.id(), _whitePlayer);
            return game;
        }

        public GameRule rule() { return _rule; }
        public void setRule(GameRule value) { _rule = value; }
        public GameStatus status() { return _status; }
        public void setStatus(GameStatus value) { _status = value; }
        /// <summary>
        /// Only the layout, midgame and before-end statuses count as playing; any other status,
        /// GS_UNKNOW included, returns false.
        /// </summary>
        public bool isInGame() { return _status == GameStatus.GS_LAYOUT || _status == GameStatus.GS_MIDGAME || _status == GameStatus.GS_BEFORE_END; }
        public void SetGameNo(long no) { _gameNo = no; }
        public long GetGameNo() { return _gameNo; }

        public PlayerInfo blackPlayer() { return _blackPlayer; }
        public PlayerInfo whitePlayer() { return _whitePlayer; }
        public PlayerInfo GetblackPlayer() { return _blackPlayer; }
        public PlayerInfo GetwhitePlayer() { return _whitePlayer; }

        /// <summary>The player comes from the entry when there is one, else from the id and info.</summary>
        public void setBlackPlayer(PlayerEntry entry, long id, PlayerInfo info)
        {
            if (entry != null) _blackPlayer.fromPlayerEntry(entry);
            else _blackPlayer.fromPlayerInfo(id, info);
        }
        public void setWhitePlayer(PlayerEntry entry, long id, PlayerInfo info)
        {
            if (entry != null) _whitePlayer.fromPlayerEntry(entry);
            else _whitePlayer.fromPlayerInfo(id, info);
        }

        /// <summary>
        /// Id 0 is never a player, even when a seat's id is 0, so isViewer(0) is always true.
        /// </summary>
        public bool isPlayer(long id) { return id != 0 && (id == _blackPlayer.id() || id == _whitePlayer.id()); }
        public bool isViewer(long id) { return !isPlayer(id); }
        public bool isOperator(long id) { return id != 0 && id == _operator; }
        public bool isExplainer(long id) { return id != 0 && id == _explainer; }
        public void setManager(long id) { _manager = id; }
        public void setOperator(long id) { _operator = id; }
        public void setExplainer(long id) { _explainer = id; }

        public StoneColor GetPlayerColor(long id)
        {
            // Black is tested first, so if both seats hold the same id the result is SC_BLACK.
            // Unlike isPlayer, id 0 is not excluded here.
            if (id == _blackPlayer.id()) return StoneColor.SC_BLACK;
            if (id == _whitePlayer.id()) return StoneColor.SC_WHITE;
            return StoneColor.SC_NONE;
        }
        public long GetOppositeId(long id)
        {
            if (id == _blackPlayer.id()) return _whitePlayer.id();
            if (id == _whitePlayer.id()) return _blackPlayer.id();
            return 0;
        }

        // offline state
        public void setOffline(StoneColor color, ulong status)
        {
            // Any non-zero status marks the side as offline. A colour other than black or white is
            // ignored, which covers a uid that is in neither seat.
            if (color == StoneColor.SC_BLACK) _blackTimeoutTick = status;
            else if (color == StoneColor.SC_WHITE) _whiteTimeoutTick = status;
        }
        public void setOfflineByUid(long uid, ulong status) { setOffline(GetPlayerColor(uid), status); }
        public bool isOffline(StoneColor color)
        {
            if (color == StoneColor.SC_BLACK) return _blackTimeoutTick != 0;
            if (color == StoneColor.SC_WHITE) return _whiteTimeoutTick != 0;
            return false;
        }
        /// <summary>Which sides are offline: SC_NONE, SC_BLACK, SC_WHITE or SC_BOTH.</summary>
        public StoneColor offline()
        {
            // The flags are combined with bitwise OR, so when both sides are offline the result is
            // SC_BLACK | SC_WHITE, the value the summary calls SC_BOTH.
            StoneColor c = StoneColor.SC_NONE;
            if (isOffline(StoneColor.SC_BLACK)) c |= StoneColor.SC_BLACK;
            if (isOffline(StoneColor.SC_WHITE)) c |= StoneColor.SC_WHITE;
            return c;
        }
        public int blackOfflineTimeLeft() { return _blackOfflineTimeLeft; }
        public int whiteOfflineTimeLeft() { return _whiteOfflineTimeLeft; }
        public void setBlackOfflineTimeLeft(int value) { _blackOfflineTimeLeft = value; }
        public void setWhiteOfflineTimeLeft(int value) { _whiteOfflineTimeLeft = value; }

        // clocks
        public void setCountdownInfo(int blackTimeLeft, int blackCountdownLeft, int blackCountdownCount,
            int whiteTimeLeft, int whiteCountdownLeft, int whiteCountdownCount, long tick)
        {
            // The current value and its base are both set, so the clock and its reference point
            // start out equal.
            _blackTimeLeft = _blackTimeLeftBase = blackTimeLeft;
            _blackCountdownLeft = _blackCountdownLeftBase = blackCountdownLeft;
            _blackCountdownCount = blackCountdownCount;
            _whiteTimeLeft = _whiteTimeLeftBase = whiteTimeLeft;
            _whiteCountdownLeft = _whiteCountdownLeftBase = whiteCountdownLeft;
            _whiteCountdownCount = whiteCountdownCount;
            _lastMoveTick = tick;
        }

        /// <summary>Both clocks restart from the rule, nothing is captured yet and black moves.</summary>
        public void ResetPlayerData(long tick)
        {
            // Both sides get the same main time, byo-yomi time and period count from the current
            // rule. The rule therefore has to be set before this call.
            setCountdownInfo(_rule.totalTime(), _rule.countdownTime(), _rule.countdownCount(),
                _rule.totalTime(), _rule.countdownTime(), _rule.countdownCount(), tick);
            _blackAte = _whiteAte = 0;
            _nextMove = StoneColor.SC_BLACK;
            _hasResult = false;
            _winner = StoneColor.SC_NONE;
            _resultPoints = 0;
        }

        /// <summary>The side to move changes; its clock counts from this tick.</summary>
        public void SetNextMove(StoneColor next, long tick)
        {
            _nextMove = next;
            // The current clocks of both sides are copied into the bases, keeping the reference
            // point of the side that stopped as well as the one that starts.
            _blackTimeLeftBase = _blackTimeLeft;
            _blackCountdownLeftBase = _blackCountdownLeft;
            _whiteTimeLeftBase = _whiteTimeLeft;
            _whiteCountdownLeftBase = _whiteCountdownLeft;
            _lastMoveTick = tick;
            // Clearing the carry means leftover milliseconds from the previous side are not
            // charged to the new side to move.
            _tickRemainder = 0;
            _timeActive = true;
        }

        /// <summary>Stores the server's clock of the side that just moved.</summary>
        public void SetNextMove(StoneColor moved, int timeLeft, int countdownLeft, int countdownCount, long tick)
        {
            // For a colour other than black or white, only the tick is updated and no clock
            // changes.
            if (moved == StoneColor.SC_BLACK)
            {
                _blackTimeLeft = _blackTimeLeftBase = timeLeft;
                _blackCountdownLeft = _blackCountdownLeftBase = countdownLeft;
                _blackCountdownCount = countdownCount;
            }
            else if (moved == StoneColor.SC_WHITE)
            {
                _whiteTimeLeft = _whiteTimeLeftBase = timeLeft;
                _whiteCountdownLeft = _whiteCountdownLeftBase = countdownLeft;
                _whiteCountdownCount = countdownCount;
            }
            _lastMoveTick = tick;
        }

        /// <summary>The side to move restarts its byo-yomi period (after a move, retract or skip).</summary>
        public void ResetCountdownTime(StoneColor color)
        {
            // The period restarts only when main time is used up; while main time remains, nothing
            // changes. The period count is not touched.
            if (color == StoneColor.SC_BLACK && _blackTimeLeft <= 0) _blackCountdownLeft = _blackCountdownLeftBase = _rule.countdownTime();
            else if (color == StoneColor.SC_WHITE && _whiteTimeLeft <= 0) _whiteCountdownLeft = _whiteCountdownLeftBase = _rule.countdownTime();
        }

        /// <summary>The clocks run again from the time left at the last move.</summary>
        public void ActiveTime() { _timeActive = true; }

        /// <summary>
        /// Runs the clock of side by the ticks (ms) since the last call: main time first, then the
        /// byo-yomi periods. Returns true when the side has no time left.
        /// </summary>
        public bool CountDown(StoneColor side, long now)
        {
            // The elapsed time includes the carried remainder, and a negative value, from a tick
            // earlier than the last one, is treated as 0. Example: last tick 1000, now 3700 and
            // remainder 500 give elapsed 3200, which is 3 seconds with 200 carried.
            long elapsed = now - _lastMoveTick + _tickRemainder;
            if (elapsed < 0) elapsed = 0;
            // The stored tick moves to now even when the rule has no clock, so each call charges
            // only the time since the previous call.
            _lastMoveTick = now;
            int seconds = (int)(elapsed / 1000);
            _tickRemainder = elapsed % 1000;
            // A rule without main time or byo-yomi has no clock to run out.
            if (_rule.totalTime() <= 0 && _rule.countdownCount() <= 0) return false;
            // A side other than black or white returns false and its elapsed time is dropped.
            if (side == StoneColor.SC_BLACK)
                return RunClock(ref _blackTimeLeft, ref _blackCountdownLeft, ref _blackCountdownCount, seconds);
            if (side == StoneColor.SC_WHITE)
                return RunClock(ref _whiteTimeLeft, ref _whiteCountdownLeft, ref _whiteCountdownCount, seconds);
            return false;
        }

        bool RunClock(ref int timeLeft, ref int countdownLeft, ref int countdownCount, int seconds)
        {
            // Main time drains first, then the byo-yomi periods. Example: main 2, period 30, 3
            // periods and 35 seconds: main reaches 0 with 33 seconds left, the period uses 30 and
            // ends, the count drops to 2 and the period refills to the rule's 30, and the last 3
            // seconds leave 27.
            while (seconds > 0)
            {
                if (timeLeft > 0) { int d = System.Math.Min(timeLeft, seconds); timeLeft -= d; seconds -= d; continue; }
                // With no periods left, the remaining seconds are dropped and the loop stops.
                if (countdownCount <= 0) break;
                int c = System.Math.Min(countdownLeft, seconds);
                countdownLeft -= c;
                seconds -= c;
                if (countdownLeft <= 0)
                {
                    // When the last period runs out, the count is set to 0 and the loop ends,
                    // leaving countdownLeft at 0.
                    if (countdownCount > 1) { countdownCount--; countdownLeft = _rule.countdownTime(); }
                    else { countdownCount = 0; break; }
                }
            }
            // The result is true only when both the main time and every period are gone.
            return timeLeft <= 0 && countdownCount <= 0;
        }

        // allowances and request states
        public void SetDrawRemaining(int value) { _drawRemaining = value; }
        public int GetDrawRemaining() { return _drawRemaining; }
        public void SetSkipRemaining(int value) { _skipRemaining = value; }
        public int GetSkipRemaining() { return _skipRemaining; }
        public void SetRetractRemaining(int value) { _retractRemaining = value; }
        public int GetRetractRemaining() { return _retractRemaining; }
        public void SetUsedResearchCount(int value) { _usedResearchCount = value; }
        public int GetUsedResearchCount() { return _usedResearchCount; }
        /// <summary>
        /// All three continue flags are set together; SetContineStatus changes only the shared
        /// flag.
        /// </summary>
        public void SetAllContineStatus(bool value) { _blackContinue = _whiteContinue = _contineStatus = value; }
        public void SetContineStatus(bool value) { _contineStatus = value; }
        public bool GetContineStatus() { return _contineStatus; }
        public void SetDrawStatus(bool value) { _drawStatus = value; }
        public bool GetDrawStatus() { return _drawStatus; }
        public void SetCountStatus(bool value) { _countStatus = value; }
        public bool GetCountStatus() { return _countStatus; }
        public bool isSpeaking() { return _speaking; }
        public void setSpeaking(bool value) { _speaking = value; }

        // result: points in hundredths; negative points mean a resignation
        public void SetResult(StoneColor winner, int points)
        {
            // Points are stored unchanged; per the comment above they are in hundredths, and a
            // negative value marks a resignation.
            _winner = winner;
            _resultPoints = points;
            _hasResult = true;
        }
        public bool GetResult(ref StoneColor winner, ref int points)
        {
            // Winner and points are written even when no result is set. After reset they are
            // SC_NONE and 0, and the return value of false tells the caller to ignore them.
            winner = _winner;
            points = _resultPoints;
            return _hasResult;
        }
    }
}
