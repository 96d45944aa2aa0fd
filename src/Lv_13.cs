/*
 * Level thirteen has several items and two ways out. TuiShao counts three events: sw_ktAnim
 * ending, sw_srAnim ending and using d_bing, and the third plays sw_chuangAnim. Using d_suan on
 * zone "sw13_zb" plays sw_suanAnim, which adds the item "d13_sn" to the goods menu. Using that
 * item plays sw_srAnim if sw_sb is shown, and otherwise plays sw_qpAnim, which ends with
 * OverFrame(false). Clicking sw_qian1 ends with OverFrame(true, "cg").
 */
using UnityEngine;
using UnityEngine.Events;

public class Lv_13 : LevelFrame
{
    public GameObject d_suan, d_bing, d_mj, d_ykq, d_sb, sw_fd, sw_qian, sw_qian1, sw_suan, sw_sb, sw_ma, sw_ma1, sw_mj, sw_bing;
    public MyAnimEvent sw_cgAnim, sw_suanAnim, sw_ktAnim, sw_qianAnim, sw_qpAnim, sw_srAnim,sw_chuangAnim;

    int curNum;
    public override void Open()
    {
        base.Open();

        sw_ktAnim.onEndEvent = () => { sw_fd.SetActive(false); TuiShao();};
        sw_srAnim.onEndEvent = TuiShao;
        // Hides sw_ma at sw_qianAnim's first event, before that animation ends with
        // OverFrame(false, "sw4_sb").
        sw_qianAnim.onEvent1 = () => { sw_ma.SetActive(false); };
        sw_cgAnim.onEndEvent = () => { OverFrame(true,"cg"); };
        sw_qianAnim.onEndEvent = () => { OverFrame(false, "sw4_sb"); };
        sw_qpAnim.onEndEvent = () => { sw_ma.SetActive(false); sw_ma1.SetActive(true); OverFrame(false,"sw4_sb"); };
        sw_chuangAnim.onEndEvent = () => { sw_ma.SetActive(false); };
        sw_suanAnim.onEndEvent = () => { MenuFrame.Instance.AddGoods("d13_sn"); };

        UIEventListener.Get(d_suan).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_bing).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_ykq).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_sb).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_mj).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_qian1).onClick = sw_cgAnim.Play;
        // Hides any shown sw_suan first, then plays the same ending as dropping d_suan on
        // "sw13_tou".
        UIEventListener.Get(sw_qian).onClick = () => { sw_suan.SetActive(false); sw_qianAnim.Play(); };
    }

    void TuiShao()
    {
        curNum++;
        if (curNum >= 3)
        {
            sw_chuangAnim.Play();
        }
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        if (d_suan.name == goodsName)
        {
            // The drop zone picks the outcome; zones other than these two get nothing beyond
            // base.UseGoods.
            if(zoneGo.name == "sw13_zb")
            {
                sw_suanAnim.Play();
            }
            else if(zoneGo.name == "sw13_tou")
            {
                sw_suan.SetActive(true);
                sw_qianAnim.Play();
            }
        }
        else if (d_ykq.name == goodsName)
        {
            sw_ktAnim.Play();
        }
        else if ("d13_sn" == goodsName)
        {
            // sw_sb is shown by using d_sb. So using d_sb before d13_sn makes this a TuiShao step,
            // instead of sw_qpAnim and OverFrame(false).
            if(sw_sb.activeSelf)
            {
                sw_srAnim.Play();
            }
            else
            {
                sw_qpAnim.Play();
            }
        }
        else if(d_sb.name == goodsName)
        {
            sw_sb.SetActive(true);
        }
        else if (d_mj.name == goodsName)
        {
            sw_mj.SetActive(true);
        }
        else if (d_bing.name == goodsName)
        {
            sw_bing.SetActive(true);
            TuiShao();
        }
    }
}
