/*
 * Level fifteen's outcomes come from clicks. sw_qian plays sw_cgAnim and OverFrame(true, "cg"),
 * and sw_xp plays sw_xpAnim and OverFrame(false, "sw15_sb"). Toggling sw_men plays sw_sbAnim and
 * OverFrame(false, "sb").
 */
using UnityEngine;
using UnityEngine.Events;

public class Lv_15 : LevelFrame
{
    public GameObject d_jz, d_yf, sw_xp, sw_qian;
    public RadioButton sw_men;
    public MyAnimEvent sw_sbAnim, sw_cgAnim, sw_xpAnim, sw_jzAnim, sw_yfAnim;

    public override void Open()
    {
        base.Open();

        sw_cgAnim.onEndEvent = () => { OverFrame(true,"cg"); };
        sw_sbAnim.onEndEvent = () => { OverFrame(false,"sb"); };
        sw_xpAnim.onEndEvent = () => { OverFrame(false,"sw15_sb"); };

        UIEventListener.Get(d_yf).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_jz).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_xp).onClick = sw_xpAnim.Play;
        UIEventListener.Get(sw_qian).onClick = sw_cgAnim.Play;
        sw_men.onValueChange = (bool a) => { sw_sbAnim.Play(); };
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        // Using d_jz or d_yf only plays its animation. Neither animation gets an end handler here,
        // so these items alone never end the level.
        if (d_jz.name == goodsName)
        {
            sw_jzAnim.Play();
        }
        else if(d_yf.name == goodsName)
        {
            sw_yfAnim.Play();
        }
    }
}
