/*
 * Level sixteen is settled when sw_qian is clicked: ClickQian reads sw_hld and sw_bet to pick one
 * of three endings. Using d_xhq only plays sw_shqAnim.
 */
using UnityEngine;
using UnityEngine.Events;

public class Lv_16 : LevelFrame
{
    public GameObject d_xhq, sw_qian, sw_bet;
    public RadioButton sw_hld;
    public MyAnimEvent sw_cgAnim, sw_sbAnim, sw_cheAnim,sw_betAnim,sw_shqAnim;

    public override void Open()
    {
        base.Open();

        sw_cgAnim.onEndEvent = () => { OverFrame(true,"cg"); };
        sw_sbAnim.onEndEvent = () => { OverFrame(false,"sb"); };
        sw_cheAnim.onEndEvent = () => { OverFrame(false,"sw16_sb"); };
        sw_betAnim.onEndEvent = ()=>{OverFrame(false,"sw16_sb1");};

        UIEventListener.Get(sw_qian).onClick = ClickQian;
        UIEventListener.Get(d_xhq).onClickGo = MenuFrame.Instance.AddGoods;

    }

    /// <summary>
    /// With sw_hld on and sw_bet hidden, sw_cgAnim plays, ending with OverFrame(true). With sw_hld
    /// on and sw_bet shown, the level ends with "sw16_sb1". With sw_hld off, it ends with
    /// "sw16_sb", both with false.
    /// </summary>
    void ClickQian()
    {
        if (sw_hld.isOn)
        {
            if(sw_bet.activeSelf)
            {
               sw_betAnim.Play();
            }
            else
            {
            sw_cgAnim.Play();
            }
        }
        else
        {
            sw_cheAnim.Play();
        }
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        if (d_xhq.name == goodsName)
        {
            sw_shqAnim.Play();
        }
    }
}
