using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The bar over every level: the goods picked up, the back and hint buttons and the move buttons.
/// </summary>
public class MenuFrame : MonoBehaviour
{
    public static MenuFrame Instance;
    public MoveBtnPanel moveBtnPanel;
    public Transform grid;
    public GameObject btn_back, btn_hint;
    public HintItem hintItem;
    public List<GoodsData> goodsDataList = new List<GoodsData>();
    /// <summary>
    /// Runs, if set, each time a goods lands on the bar.
    /// </summary>
    public CallBack getCallBack;

    void Awake()
    {
        Instance = this;
        UIEventListener.Get(btn_back).onClick = GameController.Instance.OpenSelect;
        UIEventListener.Get(btn_hint).onClick = delegate
        {
            hintItem.Init(DataManage.Instance.GetHintData(GameController.Instance.CurLevel.levelNum));
            hintItem.gameObject.SetActive(true);
        };
        UIEventListener.Get(hintItem.gameObject).onClick = delegate
        {
            hintItem.gameObject.SetActive(false);
        };
    }

    /// <summary>
    /// Shows the bar empty for a new level; the goods that start unusable have their entries already.
    /// </summary>
    public void Open()
    {
        GameTool.DestroyChildren(grid);
        goodsDataList.Clear();
        foreach (string goodsName in DataManage.Instance.unusableGoodsList)
        {
            goodsDataList.Add(new GoodsData(goodsName));
        }
        getCallBack = null;
        hintItem.gameObject.SetActive(false);
        gameObject.SetActive(true);
    }

    public void AddGoods(GameObject go)
    {
        go.SetActive(false);
        AddGoods(go.name);
    }

    /// <summary>
    /// The goods flies for 0.5 s, then lands on the bar.
    /// </summary>
    public void AddGoods(string goodsName)
    {
        SetTimeout.add(0.5f, delegate
        {
            ResetGoods(goodsName);
            if (getCallBack != null)
            {
                getCallBack();
            }
        });
    }

    public MenuGoodsItem FindGoods(string goodsName)
    {
        for (int i = 0; i < grid.childCount; i++)
        {
            MenuGoodsItem item = grid.GetChild(i).GetComponent<MenuGoodsItem>();
            if (item.Data.IconID == goodsName)
            {
                return item;
            }
        }
        return null;
    }

    public void RemoveGoods(MenuGoodsItem item)
    {
        goodsDataList.Remove(item.Data);
        Destroy(item.gameObject);
    }

    public void RemoveGoods(string goodsName)
    {
        MenuGoodsItem item = FindGoods(goodsName);
        if (item != null)
        {
            RemoveGoods(item);
        }
    }

    /// <summary>
    /// Puts one of the goods on the bar at once: one more on its item, else a new item with its entry.
    /// </summary>
    public void ResetGoods(string goodsName)
    {
        MenuGoodsItem item = FindGoods(goodsName);
        if (item == null)
        {
            GoodsData data = goodsDataList.Find(p => p.IconID == goodsName);
            if (data == null)
            {
                data = new GoodsData(goodsName);
                goodsDataList.Add(data);
            }
            GameObject go = Resources.Load<GameObject>(UtilPath.goodsItem);
            go.name = goodsName;
            item = Instantiate(go, grid).GetComponent<MenuGoodsItem>();
            item.Init(data);
        }
        item.Data.Num++;
        item.Refresh();
    }

    /// <summary>
    /// A goods dropped on a zone: one is taken off the bar and the level uses it, if input is allowed
    /// and the goods can be used yet.
    /// </summary>
    public void UseGoods(MenuGoodsItem item, GameObject zoneGo)
    {
        if (zoneGo == null || !GameController.Instance.isInput || !item.Data.IsUse)
        {
            return;
        }
        item.Data.Num--;
        if (item.Data.Num <= 0)
        {
            RemoveGoods(item);
        }
        else
        {
            item.Refresh();
        }
        GameController.Instance.CurLevel.UseGoods(item.Data.IconID, zoneGo);
    }
}
