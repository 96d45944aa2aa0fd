/*
 * Level fourteen decides its outcome when sw_eyAnim ends; clicking sw_qian starts that animation.
 * EYuEnd then checks which item objects are shown. Turning sw_ch on schedules sw_fengAnim after 2
 * s, and its end turns sw_ch back off. Placing d_mt on zone "sw14_ch" locks sw_ch, removes that
 * timer and schedules sw_niaoAnim instead.
 */
using UnityEngine;
using UnityEngine.Events;

public class Lv_14 : LevelFrame
{
    public GameObject d_mt, d_gk, d_niao, sw_qian, sw_mt, sw_mt1, sw_gk, sw_niao, sw_ey, sw_ey1, ey_mt, ey_gk, sw_kt;
    public RadioButton sw_ch;
    public MyAnimEvent sw_cgAnim,sw_sbAnim, sw_eyAnim,sw_fengAnim,sw_niaoAnim;
    public override void Open()
    {
        base.Open();

        sw_eyAnim.onEndEvent = EYuEnd;
        sw_cgAnim.onEndEvent = () => { OverFrame(true,"cg"); };
        sw_sbAnim.onEndEvent = () => { OverFrame(false,"sb"); };
        sw_fengAnim.onEndEvent = () => { sw_ch.SetValue(false); };

        UIEventListener.Get(d_mt).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_gk).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_niao).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_qian).onClick = sw_eyAnim.Play;

        // The same PlayFengAnim method group goes to both SetTimeout.add and SetTimeout.remove, so
        // both calls receive equal delegates.
        sw_ch.onValueChange = (bool isOn) => { if(isOn) { SetTimeout.add(2f,PlayFengAnim); } else {SetTimeout.remove(PlayFengAnim);} };
    }

    /// <summary>
    /// The checks run in order: sw_mt1, then sw_gk, then sw_niao. With both sw_mt1 and sw_niao
    /// shown, the first branch runs and the level ends with OverFrame(false, "sw14_sb"). Only the
    /// sw_niao branch reaches sw_cgAnim.
    /// </summary>
    void EYuEnd()
    {
        if(sw_mt1.activeSelf)
        {
            sw_ey.SetActive(false);
            sw_ey1.SetActive(true);
            ey_gk.SetActive(false);
            ey_mt.SetActive(true);
            sw_kt.SetActive(true);
            OverFrame(false,"sw14_sb");
        }
        else if(sw_gk.activeSelf)
        {
            sw_ey.SetActive(false);
            sw_ey1.SetActive(true);
            ey_gk.SetActive(true);
            ey_mt.SetActive(false);
            sw_kt.SetActive(true);
            OverFrame(false,"sw14_sb");
        }
        else if(sw_niao.activeSelf)
        {
            sw_cgAnim.Play();
        }
        else
        {
            // With no item shown, both ey_ objects are hidden before the same false ending.
            ey_mt.SetActive(false);
            ey_gk.SetActive(false);
            sw_ey.SetActive(false);
            sw_ey1.SetActive(true);
            sw_kt.SetActive(true);
            OverFrame(false,"sw14_sb");
        }
    }

    void PlayFengAnim()
    {
        sw_fengAnim.Play();
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        if (d_mt.name == goodsName)
        {
            // The zone decides the result. "sw14_ch" shows sw_mt and changes the timers, while
            // "sw14_ey" shows sw_mt1, which EYuEnd checks first.
            if(zoneGo.name == "sw14_ch")
            {
                sw_mt.SetActive(true);
                sw_ch.interactable = false;
                SetTimeout.remove(PlayFengAnim);
                SetTimeout.add(2f, sw_niaoAnim.Play);
            }
            else if(zoneGo.name == "sw14_ey")
            {
                sw_mt1.SetActive(true);
            }
        }
        else if(d_gk.name == goodsName)
        {
            sw_gk.SetActive(true);
        }
        else if(d_niao.name == goodsName)
        {
            sw_niao.SetActive(true);
            // Appends "1" to the zone's name, so "zone" becomes "zone1". Any later comparison
            // against the old name, such as the "sw14_ey" check above, no longer matches this
            // zone.
            zoneGo.name += 1;
        }
    }
}
