/*
 * Open binds the outcomes to animations and clicks, and UseGoods routes three items. d_ej shows
 * sw6_ej, and d_jd shows sw_tmj. d_zheng depends on its zone: "sw6_ma" plays ma_zhenAnim and then
 * sw_sbAnim. "sw6_qq" plays qq_tmjAnim if sw_tmj is active, or qq_zhenAnim, which ends with
 * OverFrame(false, "sb", 1), if it is not. Clicking sw_qian leads to OverFrame(true, "cg", 1).
 */
using UnityEngine;

public class Lv_6 : LevelFrame
{
    public GameObject d_zheng, d_ej, d_jd, sw6_ej, sw6_ma, sw_tmj, sw_qian;
    public RadioButton sw_ds;
    public MyAnimEvent sw_sbAnim, sw_cgAnim, ma_zhenAnim, qq_zhenAnim, qq_tmjAnim;
    public override void Open()
    {
        base.Open();

        sw_cgAnim.onEndEvent = delegate
        {
            OverFrame(true, "cg", 1);
        };
        sw_sbAnim.onEndEvent = delegate
        {
            OverFrame(false, "sb", 1);
        };

        qq_zhenAnim.onEndEvent = delegate
        {
            OverFrame(false, "sb", 1);
        };

        ma_zhenAnim.onEndEvent = delegate
        {
            // ma_zhenAnim is hidden before control passes to sw_sbAnim and its failure ending.
            ma_zhenAnim.Hide();
            sw_sbAnim.Play();
        };

        UIEventListener.Get(sw6_ma, AudioSoundType.None).onClick = sw_sbAnim.Play;
        UIEventListener.Get(sw_qian, AudioSoundType.None).onClick = delegate
        {
            sw_cgAnim.Play();
            // sw_qian is deactivated right after the click, so the success animation cannot be
            // started from it a second time.
            sw_qian.SetActive(false);
        };
        UIEventListener.Get(d_jd, AudioSoundType.None).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_ej, AudioSoundType.None).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_zheng, AudioSoundType.None).onClickGo = MenuFrame.Instance.AddGoods;
        sw_ds.onValueChange = delegate (bool a)
        {
            // Input is turned off at once and the failure animation follows one second later;
            // isInput is not restored here.
            GameController.Instance.isInput = false;
            SetTimeout.add(1, sw_sbAnim.Play, true);
        };
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        if (d_ej.name == goodsName)
        {
            sw6_ej.SetActive(true);
        }
        else if (d_jd.name == goodsName)
        {
            sw_tmj.SetActive(true);
        }
        else if (d_zheng.name == goodsName)
        {
            // If the zone is named neither "sw6_ma" nor "sw6_qq", using d_zheng does nothing.
            if (zoneGo.name == "sw6_ma")
            {
                ma_zhenAnim.Play();
            }
            else if(zoneGo.name == "sw6_qq")
            {
                if (sw_tmj.activeSelf)
                {
                    qq_tmjAnim.Play();
                }
                else
                {
                    qq_zhenAnim.Play();
                }
            }
        }
    }
}
