/*
 * Props turn on scene objects, and for two of them the result also depends on which drop zone they
 * land on, matched by the zone's name. Using d_ft hides sw_mg and grants d25_mc; dropping d25_mc
 * on sw25_nl or sw25_bl shows sw_mc or sw_bmc. d_hc then decides by zone: on sw25_bmc it plays
 * mtAnim, on sw25_mc it fails through ywAnim, and on sw25_mt it plays nlAnim, which swaps sw_mp
 * for sw_mp1. Clicking sw_cw fails and clicking sw_qian succeeds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 第25关
/// </summary>
public class Lv_25 : LevelFrame
{
    //道具
    public GameObject d_hc;
    public GameObject d_ft;
    public GameObject d_mg;
    public GameObject d_nl;
    public GameObject d_mt;
    //场景
    public GameObject sw_cw;
    public GameObject sw_mp;
    public GameObject sw_mp1;
    public GameObject sw_qian;
    public GameObject sw_nl;
    public GameObject sw_mt;
    public GameObject sw_mc;
    public GameObject sw_bmc;
    public GameObject sw_mg;
    public MyAnimEvent ybAnim;
    /// <summary>
    /// mtAnim gets no end event in Open; only its Play is used.
    /// </summary>
    public MyAnimEvent mtAnim;
    public MyAnimEvent ywAnim;
    public MyAnimEvent nlAnim;
    public MyAnimEvent cgAnim;

    public override void Open()
    {
        base.Open();

        cgAnim.onEndEvent = delegate
        {
            OverFrame(true, "cg", 1);
        };

        ybAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw25_sb", 1);
        };

        ywAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw25_sb1", 1);
        };
        // nlAnim's end only swaps the two objects and does not end the level.
        nlAnim.onEndEvent = delegate
        {
            sw_mp.SetActive(false);
            sw_mp1.SetActive(true);
        };

        UIEventListener.Get(d_hc).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_ft).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_mg).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_nl).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_mt).onClickGo = MenuFrame.Instance.AddGoods;

        UIEventListener.Get(sw_cw).onClick = ybAnim.Play;
        UIEventListener.Get(sw_qian).onClick = cgAnim.Play;
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);

        if(d_mg.name == goodsName)
        {
            sw_mg.SetActive(true);
        }
        else if (d_ft.name == goodsName)
        {
            sw_mg.SetActive(false);
			MenuFrame.Instance.AddGoods("d25_mc");
		}
        else if (d_nl.name == goodsName)
        {
            sw_nl.SetActive(true);
        }
        else if (d_mt.name == goodsName)
        {
            sw_mt.SetActive(true);
        }
        else if ("d25_mc" == goodsName)
        {
            // Zones with other names leave the scene unchanged, though base.UseGoods has already
            // run.
            if(zoneGo.name == "sw25_nl")
            {
                sw_mc.SetActive(true);
            }
            else if(zoneGo.name == "sw25_bl")
            {
                sw_bmc.SetActive(true);
            }
        }
        else if(d_hc.name == goodsName)
        {
            if(zoneGo.name == "sw25_bmc")
            {
                mtAnim.Play();
                // Only the sw25_bmc branch calls ResetGoods for d_hc; the other two zones do not.
                MenuFrame.Instance.ResetGoods(d_hc.name);
            }
            else if(zoneGo.name == "sw25_mc")
            {
                ywAnim.Play();
            }
            else if(zoneGo.name == "sw25_mt")
            {
                nlAnim.Play();
            }
        }
    }
}
