using UnityEngine;

/// <summary>
/// The level select screen: one item per level, rebuilt on each open; start opens the chosen level.
/// </summary>
public class SelectNode : Node
{
    public Transform grid;
    public GameObject btn_start;
    SelectItem curLevelItem;

    /// <summary>
    /// Setting it moves the select effect to the new item.
    /// </summary>
    public SelectItem CurLevelItem
    {
        get { return curLevelItem; }
        set
        {
            if (curLevelItem != null)
            {
                curLevelItem.SelectEffect(false);
            }
            curLevelItem = value;
            curLevelItem.SelectEffect(true);
        }
    }

    void Awake()
    {
        UIEventListener.Get(btn_start).onClick = delegate
        {
            if (curLevelItem != null)
            {
                GameController.Instance.OpenLevel(curLevelItem.LevelData.id);
            }
        };
    }

    public override void Open()
    {
        base.Open();
        GameTool.DestroyChildren(grid);
        foreach (LevelData level in DataManage.Instance.levelDataList)
        {
            GameObject item = Resources.Load<GameObject>(UtilPath.selectItem);
            item.name = level.id.ToString();
            Instantiate(item, grid).GetComponent<SelectItem>().Init(level, this);
        }
    }
}
