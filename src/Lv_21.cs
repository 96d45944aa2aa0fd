/*
 * Objects in d_yjs are collected through this class's own AddGoods, which swaps the collected
 * stack for a d21_yb item once its count reaches five. Using d_lb plays baAnim each time, and only
 * the third use hides sw_cl and starts mzAnim. Using d21_yj plays a failing animation, and using
 * d21_yb chains ybAnim into cgAnim and success.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 21关
/// </summary>
public class Lv_21 : LevelFrame
{
    //道具
    public List<GameObject> d_yjs;
    public GameObject d_lb;

    //场景GO
    public GameObject sw_cl;
    public MyAnimEvent baAnim;
    public MyAnimEvent mzAnim;
    public MyAnimEvent yjAnim;
    public MyAnimEvent ybAnim;
    public MyAnimEvent cgAnim;
    /// <summary>
    /// Counts uses of d_lb and is never reset here, so any use after the third also takes the
    /// third-use path.
    /// </summary>
    private int curNum = 0;

    public override void Open()
    {
        base.Open();

        foreach (GameObject go in d_yjs)
        {
            UIEventListener.Get(go).onClickGo = AddGoods;
        }
        UIEventListener.Get(d_lb).onClickGo = MenuFrame.Instance.AddGoods;

        yjAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw20_sb", 1);
        };

        cgAnim.onEndEvent = delegate
        {
            OverFrame(true, "cg", 1);
        };

        ybAnim.onEndEvent = cgAnim.Play;
    }

    void AddGoods(GameObject go)
    {
        MenuFrame.Instance.AddGoods(go);
        // The callback clears itself first, so it acts once for this pickup; the next pickup
        // installs a fresh one.
        MenuFrame.Instance.getCallBack = delegate
        {
            MenuFrame.Instance.getCallBack = null;
            MenuGoodsItem item = MenuFrame.Instance.FindGoods(go.name);
            // Example: on the pickup that brings the stack to 5, the stack is removed and one
            // d21_yb item is added in its place.
            if(item.Data.Num == 5)
            {
                MenuFrame.Instance.RemoveGoods(item);
                MenuFrame.Instance.AddGoods("d21_yb");
            }
        };
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);

        if(d_lb.name == goodsName)
        {
            curNum++;
            // baAnim's end event is replaced before each Play so it fits this use: uses 1 and 2
            // call ResetGoods for d_lb, and use 3 hides sw_cl and plays mzAnim.
            if(curNum >= 3)
            {
                baAnim.onEndEvent = delegate
                {
                    sw_cl.SetActive(false);
                    mzAnim.Play();
                };
			}
			else
			{
				baAnim.onEndEvent = delegate
				{
					MenuFrame.Instance.ResetGoods(d_lb.name);
				};
            }
            baAnim.Play();
        }
        else if("d21_yj" == goodsName)
        {
            yjAnim.Play();
        }
        else if("d21_yb" == goodsName)
        {
            ybAnim.Play();
        }
    }
}
