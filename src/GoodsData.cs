/// <summary>
/// A goods on the bar: its icon id, how many, and whether it can be used yet.
/// </summary>
public class GoodsData
{
    public string IconID;
    public int Num;
    public bool IsUse;

    public GoodsData(string iconID)
    {
        IconID = iconID;
        IsUse = !DataManage.Instance.unusableGoodsList.Contains(iconID);
    }
}
