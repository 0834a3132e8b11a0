using UnityEngine;
/// <summary>
/// 大厅的逻辑处理都放在这个类中
/// </summary>
public class HallModel : IHallModel
{
    /// <summary>
    /// 大厅数据模型
    /// </summary>
    public HallModel()
    {
    }
}
