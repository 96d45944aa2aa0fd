/*
 * Represents one level button in the selection grid. Init fills its texts and GameObject name from
 * the LevelData's id. A click on an unlocked item makes it the panel's CurLevelItem.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SelectItem : MonoBehaviour, IPointerClickHandler
{
    public GameObject select;
    public Text lv, select_lv;

    LevelData levelData;
    public LevelData LevelData { get { return levelData; } }
    SelectNode grid;
    /// <summary>
    /// Starts true; only SetState changes it, and only to false.
    /// </summary>
    bool isOn = true;
   
    public void Init(LevelData level,SelectNode panel)
    {
        grid = panel;
        levelData = level;
        SetState();
        SelectEffect(false);
        lv.text = this.LevelData.id.ToString();
        select_lv.text = this.LevelData.id.ToString();
        gameObject.name = levelData.id.ToString();
        gameObject.SetActive(true);
    }

    void SetState()
    {
        var barrier = DataManage.Instance.GetBarrierData();
        // Levels above the stored unlockLevel are locked. For example, with unlockLevel 5, level 6
        // is greyed and ignores clicks, while level 5 stays active.
        if (levelData.id > barrier.unlockLevel)
        {
            isOn = false;
            GetComponent<Image>().color = Color.grey;
        }
    }

    /// <summary>
    /// 选择特效
    /// </summary>
    /// <param name="isOn">state</param>
    public void SelectEffect(bool isOn)
    {
        // The parameter shadows the isOn field; it toggles only the highlight and leaves
        // clickability alone.
        select.SetActive(isOn);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (isOn)
        {
            grid.CurLevelItem = this;
        }
    }
}
