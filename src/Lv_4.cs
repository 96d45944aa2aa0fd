/*
 * Open hides ji_jd and ma_jd, binds the end-of-animation callbacks and hooks up clicks. UseGoods
 * records where d_jd was placed, and the click handlers read that state. Placing d_jd on sw_ji
 * lets a click on sw_ji play ji_jdAnim, which adds the item "d4_jm". Using "d4_jm" plays
 * sw_jmAnim. Clicking sw_qian succeeds only while sw_ma is inactive. While sw_ma is active the
 * click ends in OverFrame(false, ...), with "sw4_sb1" if d_jd sits on sw_ma's spot and "sw4_sb"
 * otherwise.
 */
using UnityEngine;
public class Lv_4 : LevelFrame
{
    public GameObject d_lyj, d_jd, sw_ji, sw_ma, ji_jd, ma_jd, sw_qian;
    public MyAnimEvent ji_jdAnim, ji_cjAnim, ma_jiAnim, ma_qianAnim, ma_jdAnim, sw_jmAnim, ma_lyjAnim, sw_cgAnim;
    public override void Open()
    {
        base.Open();

        // Both placement markers start hidden on every Open, so ClickJi and ClickQian begin from
        // the state with no d_jd placed.
        ji_jd.SetActive(false);
        ma_jd.SetActive(false);

        sw_cgAnim.onEndEvent = delegate
        {
            OverFrame(true, "cg", 1);
        };
        ma_jiAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw4_sb", 1);
        };

        ma_jdAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw4_sb1", 1);
        };

        ma_lyjAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw4_sb", 1);
        };
        ma_qianAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw4_sb", 1);
        };
        // Chains two animations: when ji_cjAnim finishes it is hidden and ma_jiAnim plays, and
        // ma_jiAnim's end calls OverFrame(false, "sw4_sb", 1).
        ji_cjAnim.onEndEvent = delegate
        {
            ma_jiAnim.Play();
            ji_cjAnim.Hide();
        };
        ji_jdAnim.onEndEvent = delegate
        {
            MenuFrame.Instance.AddGoods("d4_jm");
        };
        UIEventListener.Get(sw_ji, AudioSoundType.None).onClick = ClickJi;
        UIEventListener.Get(sw_qian, AudioSoundType.None).onClick = ClickQian;
        UIEventListener.Get(d_lyj, AudioSoundType.None).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_jd, AudioSoundType.None).onClickGo = MenuFrame.Instance.AddGoods;
    }

    private void ClickQian()
    {
        if (sw_ma.activeSelf)
        {
            if (ma_jd.activeSelf)
            {
                ma_jdAnim.Play();
            }
            else
            {
                ma_qianAnim.Play();
            }
        }
        else
        {
            sw_cgAnim.Play();
        }
    }

    private void ClickJi()
    {
        if (ji_jd.activeSelf)
        {
            ji_jdAnim.Play();
        }
        else
        {
            ji_cjAnim.Play();
        }
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        if(d_lyj.name == goodsName)
        {
            ma_lyjAnim.Play();
        }
        else if(d_jd.name == goodsName)
        {
            // The drop zone is compared by name, so any zone whose name differs from sw_ji's
            // counts as the other spot and activates ma_jd.
            if(zoneGo.name == sw_ji.name)
            {
                ji_jd.SetActive(true);
            }
            else
            {
                ma_jd.SetActive(true);
            }
        }
        else if("d4_jm" == goodsName)
        {
            sw_jmAnim.Play(); 
        }
    }
}
