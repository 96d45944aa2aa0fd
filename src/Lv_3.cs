/*
 * Clicking sw_qian plays sw_cgAnim, which ends with OverFrame(true, "cg", 1). ClickGuanZi picks
 * the animation for sw_gz, and UseGoods plays sw_cuAnim when d_cu is used.
 */
using UnityEngine;

public class Lv_3 :LevelFrame
{
    public GameObject sw_gz, sw_wb, d_cu, sw_qian;
    public MyAnimEvent sw_jxAnim, sw_cuAnim, sw_psAnim, sw_cgAnim;
    public override void Open()
    {
        base.Open();

        sw_jxAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw3_sb", 1);
        };
        sw_cgAnim.onEndEvent = delegate
        {
            OverFrame(true, "cg", 1);
        };

        UIEventListener.Get(sw_gz, AudioSoundType.None).onClick = ClickGuanZi;
        UIEventListener.Get(d_cu, AudioSoundType.None).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_qian, AudioSoundType.None).onClick = sw_cgAnim.Play;
    }

    private void ClickGuanZi()
    {
        // With sw_wb active, the click plays sw_jxAnim, whose end calls OverFrame(false, "sw3_sb",
        // 1). Otherwise sw_psAnim plays, and no end handler for it is set here.
        if (sw_wb.activeSelf)
        {
            sw_jxAnim.Play();
        }
        else
        {
            sw_psAnim.Play();
        }
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        if(d_cu.name == goodsName)
        {
            sw_cuAnim.Play();
        }
    }
}
