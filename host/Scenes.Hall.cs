using System.Linq;

namespace Host
{
    /// <summary>
    /// The hall's panels and list cells: the dan picker with a button per dan (named by its value,
    /// 0 = 18级 to 26 = 9段), the hall's live list cell and the rank cells.
    /// </summary>
    public static partial class Scenes
    {
        // The dan picker: its view and its 27 grade buttons.
        static readonly string[] SelectGrade = new[] { "changeGrade" }.Concat(Enumerable.Range(0, 27).Select(dan => "Bg/Grades/" + dan + "=UIButton")).ToArray();

        static readonly string[][] HallPrefabs =
        {
            new[] { "UIPrefabs/SelectGrade" }.Concat(SelectGrade).ToArray(),
            // The hall's grade button loads the same picker by its prefab path.
            new[] { "Prefabs/SelectGrade" }.Concat(SelectGrade).ToArray(),
            new[] { "Prefabs/MainLiveItem", "BroadCellView" },
            new[] { "Prefabs/RankCell", "MainRankCellView" },
        };
    }
}
