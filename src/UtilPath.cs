/// <summary>
/// Paths of the prefabs, art, sound and data under Resources.
/// </summary>
public class UtilPath
{
    /// <summary>
    /// The level id is appended, as in "Level/Lv_3".
    /// </summary>
    public const string level = "Level/Lv_";
    /// <summary>
    /// The node type's name is appended, as in "Node/SelectNode".
    /// </summary>
    public const string node = "Node/";
    public const string menuFrame = "Prefabs/MenuFrame";
    public const string selectItem = "Prefabs/SelectItem";
    public const string goodsItem = "Prefabs/MenuGoodsItem";
    /// <summary>
    /// An AudioSoundType name is appended, as in "Audio/bgm".
    /// </summary>
    public const string audio = "Audio/";
    public const string goods = "Goods/";
    public const string hint = "Hint/";
    public const string over = "Over/";
    /// <summary>
    /// Read line by line through GameTool.ReadLines.
    /// </summary>
    public const string hintData = "Data/hint";
    public const string goodsData = "Data/goods";
    public const string language = "Data/language";
}
