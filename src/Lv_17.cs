/*
 * Level seventeen resolves when sw_jw is clicked. ClickJiWo checks sw_wg, then sw_jd, and only
 * with both hidden plays sw_cgAnim for OverFrame(true, "cg"). Using d_mj also branches on whether
 * sw_wg is shown.
 */
using UnityEngine;
using UnityEngine.Events;

public class Lv_17 : LevelFrame
{
    public GameObject d_mj, sw_jw, sw_qian, sw_wg, sw_jd;
    public MyAnimEvent sw_sbAnim, sw_cgAnim, sw_xjAnim, sw_jdAnim, sw_wgAnim, sw_mjAnim;
  
    public override void Open()
    {
        base.Open();
       
        sw_cgAnim.onEndEvent = () => { OverFrame(true, "cg"); };
        sw_sbAnim.onEndEvent = () => { OverFrame(false, "sb"); };
        sw_wgAnim.onEndEvent = () => { OverFrame(false, "sw7_sb1"); };
        sw_jdAnim.onEndEvent = () => { OverFrame(false, "sw17_sb"); };
        UIEventListener.Get(d_mj).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_jw).onClick = ClickJiWo;
    }

    void ClickJiWo()
    {
        // sw_wg is checked first, so with both sw_wg and sw_jd shown, the sw_wgAnim ending runs.
        if (sw_wg.activeSelf)
        {
            sw_wgAnim.Play();
        }
        else if (sw_jd.activeSelf)
        {
            sw_jdAnim.Play();
        }
        else
        {
            sw_cgAnim.Play();
        }
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        if (d_mj.name == goodsName)
        {
            // The end handler is assigned before Play, replacing any earlier one. It shows d_mj
            // again in the scene, where clicking it adds it to the goods menu.
            if(sw_wg.activeSelf)
            {
                sw_mjAnim.onEndEvent = () => { d_mj.SetActive(true);};
                sw_mjAnim.Play();
            }
            else
            {
            sw_xjAnim.Play();
            }
            
        }
    }
}
