using System.Linq;

namespace Host
{
    /// <summary>
    /// The hall's panels and list cells: the dan picker with a button per dan (named by its value,
    /// 0 = 18级 to 26 = 9段), the hall's live list cell and the rank cells.
    /// </summary>
    public static partial class Scenes
    {
        static readonly string[][] HallPrefabs =
        {
            new[] { "UIPrefabs/SelectGrade", "changeGrade" }.Concat(Enumerable.Range(0, 27).Select(dan => "Bg/Grades/" + dan + "=UIButton")).ToArray(),
            // The hall's grade button loads the same picker by its prefab path.
            new[] { "Prefabs/SelectGrade", "changeGrade" }.Concat(Enumerable.Range(0, 27).Select(dan => "Bg/Grades/" + dan + "=UIButton")).ToArray(),
            new[] { "Prefabs/MainLiveItem", "BroadCellView" },
            new[] { "Prefabs/RankCell", "MainRankCellView" },
        };
    }
}
