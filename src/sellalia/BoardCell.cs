/*
 * Holds the state of one board point: stone colour, reference-point data, a computed prisoner
 * status with an optional manual override, and a round counter.
 */
namespace sellalia
{
    public class BoardCell
    {
        public int flag;
        public StoneColor stone; // 棋子颜色
        public ReferencePointType referencePointType; // 参考点类型
        public int referencePointValue; // 参考点值
        public BoardCellPrisonerStatus prisonerStatus; // 提子状态
        public BoardCellPrisonerStatus manualStatus; // 手工提子状态
        public int round; // 被包围轮数
                
        public BoardCell() { Reset(); }
        /// <summary>
        /// Reset is called by the constructor as well, so a new cell and a reset cell start out the
        /// same.
        /// </summary>
        public void Reset()
        {
            flag = 0;
            stone = StoneColor.SC_NONE;
            referencePointType = ReferencePointType.RPT_NONE;
            referencePointValue = 0;
            prisonerStatus = BoardCellPrisonerStatus.BCPS_NONE;
            manualStatus = BoardCellPrisonerStatus.BCPS_NONE;
            round = 0;
            // This later assignment is the one that sticks, so after Reset manualStatus is
            // BCPS_UNINIT, not BCPS_NONE.
            manualStatus = BoardCellPrisonerStatus.BCPS_UNINIT;
        }
        /// <summary>
        /// A manual status overrides the computed one once it is set to anything other than
        /// BCPS_UNINIT. Until then, including straight after Reset, the cell reports
        /// prisonerStatus.
        /// </summary>
        public BoardCellPrisonerStatus FinalPrisonerStatus() { return manualStatus == BoardCellPrisonerStatus.BCPS_UNINIT ? 
            prisonerStatus : manualStatus; }
    }
}
