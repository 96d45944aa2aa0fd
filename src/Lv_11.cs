/*
 * Level eleven: using d_sz plays sw_dxAnim, which chains into sw_cgAnim and OverFrame(true, "cg").
 * Using d_bql only plays sw_bqlAnim. Toggling sw_gz clears the isInput flag, and 0.6 s later it
 * plays sw_sbAnim, which ends with OverFrame(false, "sb").
 */
using UnityEngine;
using UnityEngine.Events;

public class Lv_11 : LevelFrame
{
    public GameObject d_sz, d_bql;
    public RadioButton sw_gz;
    public MyAnimEvent sw_sbAnim, sw_cgAnim, sw_bqlAnim, sw_dxAnim;

    public override void Open()
    {
        base.Open();

        sw_cgAnim.onEndEvent = () => { OverFrame(true,"cg"); };
        sw_sbAnim.onEndEvent = () => { OverFrame(false,"sb"); };
        sw_dxAnim.onEndEvent = sw_cgAnim.Play;

        UIEventListener.Get(d_sz).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_bql).onClickGo = MenuFrame.Instance.AddGoods;
        sw_gz.onValueChange = (bool a) => { SetTimeout.add(0.6f, sw_sbAnim.Play); GameController.Instance.isInput = false; };
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        // sw_bqlAnim gets no end handler here, so this use does not by itself end the level.
        if (d_bql.name == goodsName)
        {
            sw_bqlAnim.Play();
        }
        else if (d_sz.name == goodsName)
        {
            sw_dxAnim.Play();
        }
    }
}
