namespace sellalia
{
    /// <summary>
    /// What the user is doing on a board: navigating (BOT_NAV), trying moves (BOT_TRY), placing
    /// explanation stones (BOT_TRY..BOT_ALL_BLACK) or marks (BOT_RP_*), the round a try started at
    /// and the colour forced on the next stone.
    /// </summary>
    public class BoardOpStatus
    {
        public bool _active;
        public BoardOpTypes _opType = BoardOpTypes.BOT_NAV;
        public int _startRound;
        public StoneColor _currStone = StoneColor.SC_NONE;
        public bool _isExplicitTrying;

        public bool isNaving() { return _opType == BoardOpTypes.BOT_NAV; }
        public bool isTrying() { return _opType == BoardOpTypes.BOT_TRY; }
        public bool isExplainPuting() { return _opType >= BoardOpTypes.BOT_EXPLAIN_PUT_FIRST && _opType <= BoardOpTypes.BOT_EXPLAIN_PUT_LAST; }
        public bool isExplainRping() { return _opType >= BoardOpTypes.BOT_EXPLAIN_RP_FIRST && _opType <= BoardOpTypes.BOT_EXPLAIN_RP_LAST; }
        public bool isExplaining() { return isExplainPuting() || isExplainRping(); }
        // Only the all-white / all-black modes keep one colour; the others alternate.
        public bool explainNeedSwapStone() { return _opType != BoardOpTypes.BOT_ALL_WHITE && _opType != BoardOpTypes.BOT_ALL_BLACK; }
        // The board follows its source only while no try is in progress.
        public bool needSyncData() { return !_isExplicitTrying; }

        public ReferencePointType getExplainRefPoint()
        {
            switch (_opType)
            {
                case BoardOpTypes.BOT_RP_ALPHABET: return ReferencePointType.RPT_ALPHABET;
                case BoardOpTypes.BOT_RP_NUMBER: return ReferencePointType.RPT_NUMBER;
                case BoardOpTypes.BOT_RP_TRIANGLE: return ReferencePointType.RPT_TRIANGLE;
                case BoardOpTypes.BOT_RP_CIRCLE: return ReferencePointType.RPT_CIRCLE;
                default: return ReferencePointType.RPT_NONE;
            }
        }

        /// <summary>Selects the input mode by its BoardOpTypes index and the colour it forces.</summary>
        public void setExplainTypeIndex(int index)
        {
            _opType = (BoardOpTypes)index;
            switch (_opType)
            {
                case BoardOpTypes.BOT_WHITE_FIRST:
                case BoardOpTypes.BOT_ALL_WHITE: _currStone = StoneColor.SC_WHITE; break;
                case BoardOpTypes.BOT_BLACK_FIRST:
                case BoardOpTypes.BOT_ALL_BLACK: _currStone = StoneColor.SC_BLACK; break;
                default: _currStone = StoneColor.SC_NONE; break;
            }
        }

        public object Clone() { return MemberwiseClone(); }
    }
}
