namespace sellalia
{
    /// <summary>
    /// The rule of a game: board, handicap and initial stones, komi (in hundredths: 650 is 6.5),
    /// Chinese or Japanese counting, clock (main time, byo-yomi time and count, in seconds), what
    /// players may ask for (retract, draw, judgement) and how often, the game type, the round
    /// before which a game does not count, and the AI engine's game tag.
    /// </summary>
    public class GameRule
    {
        public BoardSize _boardSize = BoardSize.BS_19;
        public int _handicap;
        public vector<SetPiece> _initPieces;
        public int _komi;
        public bool _chineseRule;
        public StoneColor _playerAssign = StoneColor.SC_NONE;
        public int _totalTime;
        public int _countdownTime;
        public int _countdownCount;
        public bool _allowRetract;
        public int _allowRetractCount;
        public bool _allowDraw;
        public int _allowDrawCount;
        public bool _allowJudgeSituation;
        public int _betAmount;
        public bool _autoGuessFirst;
        public int _aiLevel;
        public int _aiGameTag;
        public int _invalidRound;
        public GameType _gameType = GameType.GT_UNKNOWN;

        public BoardSize boardSize() { return _boardSize; }
        public void setBoardSize(BoardSize value) { _boardSize = value; }
        public int handicap() { return _handicap; }
        public void setHandicap(int value) { _handicap = value; }
        public vector<SetPiece> initPieces() { return _initPieces; }
        public int komi() { return _komi; }
        public void setKomi(int value) { _komi = value; }
        public bool chineseRule() { return _chineseRule; }
        public void setChineseRule(bool value) { _chineseRule = value; }
        public int totalTime() { return _totalTime; }
        public void setTotalTime(int value) { _totalTime = value; }
        public int countdownTime() { return _countdownTime; }
        public void setCountdownTime(int value) { _countdownTime = value; }
        public int countdownCount() { return _countdownCount; }
        public void setCountdownCount(int value) { _countdownCount = value; }
        public void setAllowRetractCount(int value) { _allowRetractCount = value; }
        public void setAllowDraw(bool value) { _allowDraw = value; }
        public void setAllowDrawCount(int value) { _allowDrawCount = value; }
        public bool allowJudgeSituation() { return _allowJudgeSituation; }
        public void SetAllowJudgeSituation(bool value) { _allowJudgeSituation = value; }
        public GameType gameType() { return _gameType; }
        public void setGameType(GameType value) { _gameType = value; }
        public int aiGameTag() { return _aiGameTag; }
        public void setAiGameTag(int value) { _aiGameTag = value; }
        public void setInvalidRound(int value) { _invalidRound = value; }
    }
}
