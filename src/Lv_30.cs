/*
 * Pairs five collectible objects, d_lz3 to d_lz7, with placed counterparts sw_lz3 to sw_lz7.
 * Clicking a collectible plays its own CommonAnimation and adds it to the inventory. Using it
 * activates the matching counterpart, and slAnim plays once all five counterparts are active.
 * Clicking sw_sqj plays sbAnim, which ends with OverFrame(false, "sw30_sb", 1). Clicking sw_ma
 * plays cgAnim, which ends with OverFrame(true, "sw30_cg", 1).
 */
using UnityEngine;
public class Lv_30 : LevelFrame
{
    public GameObject d_lz3, d_lz4, d_lz5, d_lz6, d_lz7, sw_lz3, sw_lz4, sw_lz5, sw_lz6, sw_lz7,  sw_sqj, sw_ma;
    public CommonAnimation sw_mz, sw_mei, sw_cw, sw_dxbz, sw_eyz;
    public MyAnimEvent slAnim, sbAnim, cgAnim;
    public override void Open()
    {
        base.Open();

        sbAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw30_sb", 1);
        };

        cgAnim.onEndEvent = delegate
        {
            OverFrame(true, "sw30_cg", 1);
        };

        // onClick handlers here take no argument, so each one passes its own object to AddGoods
        // itself.
        UIEventListener.Get(d_lz3, AudioSoundType.None).onClick = delegate
        {
            sw_mz.Play();
            MenuFrame.Instance.AddGoods(d_lz3);
        };
        UIEventListener.Get(d_lz4, AudioSoundType.None).onClick = delegate
        {
            sw_mei.Play();
            MenuFrame.Instance.AddGoods(d_lz4);
        };
        UIEventListener.Get(d_lz5, AudioSoundType.None).onClick = delegate
        {
            sw_cw.Play();
            MenuFrame.Instance.AddGoods(d_lz5);
        };
        UIEventListener.Get(d_lz6, AudioSoundType.None).onClick = delegate
        {
            sw_dxbz.Play();
            MenuFrame.Instance.AddGoods(d_lz6);
        };
        UIEventListener.Get(d_lz7, AudioSoundType.None).onClick = delegate
        {
            sw_eyz.Play();
            MenuFrame.Instance.AddGoods(d_lz7);
        };

        UIEventListener.Get(sw_sqj, AudioSoundType.None).onClick = sbAnim.Play;

        // Besides starting the success animation, this click switches the music to
        // AudioSoundType.gandong and hides the move-button panel through ShowHide(false).
        UIEventListener.Get(sw_ma, AudioSoundType.None).onClick = delegate
        {
            cgAnim.Play();
            AudioManager.Instance.PlayMusic(AudioSoundType.gandong);
            MenuFrame.Instance.moveBtnPanel.ShowHide(false);
        };
    }

    private void PlayLongAnim()
    {
        // All five counterparts must be active. For example, after d_lz3 to d_lz6 are used the
        // check fails, and using d_lz7 completes it and plays slAnim.
        if (sw_lz3.activeSelf && sw_lz4.activeSelf && sw_lz5.activeSelf && sw_lz6.activeSelf && sw_lz7.activeSelf)
        {
            slAnim.Play();
        }
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        if (d_lz3.name == goodsName)
        {
            sw_lz3.SetActive(true);
        }
        else if (d_lz4.name == goodsName)
        {
            sw_lz4.SetActive(true);
        }
        else if (d_lz5.name == goodsName)
        {
            sw_lz5.SetActive(true);
        }
        else if (d_lz6.name == goodsName)
        {
            sw_lz6.SetActive(true);
        }
        else if (d_lz7.name == goodsName)
        {
            sw_lz7.SetActive(true);
        }
        // This runs after every use, including goods names that match none of the five, so the
        // check repeats even when no counterpart changed.
        PlayLongAnim();
    }
}
