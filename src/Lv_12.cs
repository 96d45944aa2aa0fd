/*
 * Level twelve counts three events with RongHua: the end of sw_xgAnim (from using d_xg), the end
 * of sw_ktAnim (from using d_ykq), and a 1 s timer after clicking sw_fs. The third call plays
 * sw_xrAnim. Clicking sw_qian plays sw_cgAnim, which ends with OverFrame(true, "cg"). Toggling
 * sw_men plays sw_sbAnim, which ends with OverFrame(false, "sb").
 */
using UnityEngine;
using UnityEngine.Events;

public class Lv_12 : LevelFrame
{
    public GameObject d_cxb, d_ykq, d_xg;
    public GameObject sw_ktg, sw_ktk, sw_fs, sw_qian;
    public RadioButton sw_men;
    public MyAnimEvent sw_sbAnim, sw_cgAnim, sw_ktAnim, sw_fsAnim, sw_xgAnim,sw_xrAnim;

    int curNum;
    public override void Open()
    {
        base.Open();

        sw_xgAnim.onEndEvent = RongHua;
        sw_ktAnim.onEndEvent = RongHua;
        sw_sbAnim.onEndEvent = () => { OverFrame(false,"sb"); };
        sw_cgAnim.onEndEvent = () => { OverFrame(true,"cg"); };
        sw_men.onValueChange = (bool a) => { sw_sbAnim.Play(); };

        UIEventListener.Get(d_cxb).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_ykq).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_xg).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_qian).onClick = () => {sw_cgAnim.Play();};
        // sw_fs hides itself on click, so this source can add to the count only once.
        UIEventListener.Get(sw_fs).onClick = () => { sw_fsAnim.Play(); sw_fs.SetActive(false); SetTimeout.add(1f, RongHua); };
    }

    /// <summary>
    /// The order of the sources does not matter. For example, the sw_xgAnim end makes 1, the sw_fs
    /// timer makes 2, and the sw_ktAnim end makes 3 and plays sw_xrAnim.
    /// </summary>
    void RongHua()
    {
        curNum++;
        if(curNum >= 3)
        {
            sw_xrAnim.Play();
        }
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        // Using d_cxb swaps sw_ktg for sw_ktk without touching the count.
        if (d_cxb.name == goodsName)
        {
            sw_ktg.SetActive(false);
            sw_ktk.SetActive(true);
        }
        else if (d_ykq.name == goodsName)
        {
            sw_ktAnim.Play();
        }
        else if (d_xg.name == goodsName)
        {
            sw_xgAnim.Play();
        }
    }
}
