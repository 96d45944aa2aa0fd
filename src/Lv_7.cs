/*
 * Four clickable objects (d_hc, d_kp, d_dg, d_bz) add themselves to the inventory, and UseGoods
 * reacts to each. Using d_bz hands out the item "d7_ks" after a one-second pause, and using
 * "d7_ks" plays sw_ksAnim. Using d_kp hides sw_zz and adds "d7_zzp". Hiding sw_zz turns the
 * sw_qian click in ClickQian from the failure sw_zzAnim into the success sw_cgAnim. Using d_hc, or
 * clicking sw_ma, ends the level through a failure animation.
 */
using UnityEngine;

public class Lv_7 : LevelFrame
{
    public GameObject d_hc, d_kp, d_dg, d_bz, sw_ma, sw_dg, sw_bz, sw_qian, sw_zz;
    public MyAnimEvent sw_maAnim, sw_lksAnim, sw_hcAnim, sw_ksAnim, sw_zzAnim, sw_cgAnim;
    public override void Open()
    {
        base.Open();

        sw_cgAnim.onEndEvent = delegate
        {
            OverFrame(true, "cg", 1);
        };
        sw_zzAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw7_sb1", 1);
        };
        sw_hcAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw7_sb", 1);
        };
        sw_maAnim.onEndEvent = delegate
        {
            OverFrame(false, "sb", 1);
        };
        UIEventListener.Get(d_hc, AudioSoundType.None).onClick = delegate
        {
            MenuFrame.Instance.AddGoods(d_hc);
        };

        UIEventListener.Get(d_kp, AudioSoundType.None).onClick = delegate
        {
            MenuFrame.Instance.AddGoods(d_kp);
        };

        UIEventListener.Get(d_dg, AudioSoundType.None).onClick = delegate
        {
            MenuFrame.Instance.AddGoods(d_dg);
        };

        UIEventListener.Get(d_bz, AudioSoundType.None).onClick = delegate
        {
            MenuFrame.Instance.AddGoods(d_bz);
        };

        UIEventListener.Get(sw_ma, AudioSoundType.None).onClick = sw_maAnim.Play;
        UIEventListener.Get(sw_qian, AudioSoundType.None).onClick = ClickQian;
    }

    private void ClickQian()
    {
        // While sw_zz is active, the click fails with "sw7_sb1"; only using d_kp hides sw_zz.
        if (sw_zz.activeSelf)
        {
            sw_zzAnim.Play();
        }
        else
        {
            sw_cgAnim.Play();
            // Hiding sw_qian keeps a second click from replaying the success animation.
            sw_qian.SetActive(false);
        }
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        if("d7_ks" == goodsName)
        {
            sw_ksAnim.Play();
        }
        else if(d_dg.name == goodsName)
        {
            sw_dg.SetActive(true);
            sw_lksAnim.Play();
        }
        else if(d_bz.name == goodsName)
        {
            sw_bz.SetActive(true);
            // Input stays blocked for the one-second delay. The callback then restores input, adds
            // "d7_ks", and hides sw_bz and sw_lksAnim, which using d_dg started.
            GameController.Instance.isInput = false;
            SetTimeout.add(1, delegate
             {
                 MenuFrame.Instance.AddGoods("d7_ks");
                 GameController.Instance.isInput = true;
                 sw_bz.SetActive(false);
                 sw_lksAnim.Hide();
             }, true);
        }
        else if(d_hc.name == goodsName)
        {
            sw_hcAnim.Play();
        }
        else if(d_kp.name == goodsName)
        {
            sw_zz.SetActive(false);
            MenuFrame.Instance.AddGoods("d7_zzp");
        }
    }
}
