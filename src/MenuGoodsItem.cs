using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// A goods on the bar; dragged onto the scene, it is used on the zone it ends on.
/// </summary>
public class MenuGoodsItem : MonoBehaviour, IEndDragHandler
{
    public Image icon;
    public Text num;
    public GoodsData Data;

    public void Init(GoodsData data)
    {
        Data = data;
        GameTool.SetImageSprite(icon, UtilPath.goods + data.IconID);
    }

    public void Refresh()
    {
        num.text = Data.Num.ToString();
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        MenuFrame.Instance.UseGoods(this, eventData.pointerEnter);
    }
}
