namespace sellalia
{
    /// <summary>
    /// How a counting rule scores: the weight of a captured stone, of an owned point and of a
    /// stone on the board, the default komi of an even game (hundredths), and whether White gets
    /// half a point back per handicap stone. Japanese rules count territory and captures, Chinese
    /// rules count area.
    /// </summary>
    public class GameRuleDefine
    {
        private static readonly GameRuleDefine Japanese = new GameRuleDefine(1, 1, 0, 650, false);
        private static readonly GameRuleDefine Chinese = new GameRuleDefine(0, 1, 1, 750, true);

        public readonly int takenWeight;
        public readonly int areaWeight;
        public readonly int stoneWeight;
        public readonly int defaultKomi;
        public readonly bool returnHalfHandicap;

        private GameRuleDefine(int takenWeight, int areaWeight, int stoneWeight, int defaultKomi, bool returnHalfHandicap)
        {
            this.takenWeight = takenWeight;
            this.areaWeight = areaWeight;
            this.stoneWeight = stoneWeight;
            this.defaultKomi = defaultKomi;
            this.returnHalfHandicap = returnHalfHandicap;
        }

        public static GameRuleDefine GetRule(bool chineseRule)
        {
            return chineseRule ? Chinese : Japanese;
        }
    }
}
