/*
 * Handles two items, d_pg and d_lxj, whose effect depends on the zone they are used on. On the
 * zone named "sw5_lz" each is shown in place (d_pg itself, or lz_lxj), and once both are shown
 * d5_hxjAnim plays. Clicking that animation's object yields the item "d5_hxj". Using "d5_hxj"
 * plays sw_cgAnim and ends with OverFrame(true, "cg", 1). On any other zone the item is swapped
 * into sw_pg or sw_lxj and sw_hzAnim plays, leading into sw_sbAnim and OverFrame(false, "sw5_sb",
 * 1).
 */
using UnityEngine;
public class Lv_5 : LevelFrame
{
    public GameObject d_pg, d_lxj, lz_lxj, sw_hz, sw_pg, sw_lxj;
    public RadioButton sw_jz;
    public CommonAnimation sw_xx;
    public MyAnimEvent d5_hxjAnim, sw_hzAnim, sw_sbAnim, sw_cgAnim;
    public override void Open()
    {
        base.Open();

        sw_hzAnim.onEndEvent = sw_sbAnim.Play;
        // Partway through, sw_hzAnim sets the sw_jz button to true; its end then starts sw_sbAnim.
        sw_hzAnim.onEvent1 = delegate
        {
            sw_jz.SetValue(true);
        };

        sw_sbAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw5_sb", 1);
        };
        sw_cgAnim.onEndEvent = delegate
        {
            OverFrame(true, "cg", 1);
        };
        UIEventListener.Get(d_pg, AudioSoundType.None).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_lxj, AudioSoundType.None).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(lz_lxj, AudioSoundType.None).onClickGo = MenuFrame.Instance.AddGoods;

        UIEventListener.Get(d5_hxjAnim.gameObject, AudioSoundType.None).onClick = delegate
        {
            MenuFrame.Instance.AddGoods("d5_hxj");
            d5_hxjAnim.Hide();
        };

        UIEventListener.Get(sw_hz, AudioSoundType.None).onClick = delegate
        {
            // This guard keeps repeated clicks on sw_hz from restarting sw_xx while it is already
            // playing.
            if (!sw_xx.isPlaying)
            {
                sw_xx.Play();
            }
        };

        // Any change of sw_jz schedules sw_sbAnim after 0.5 seconds, because the new value is
        // ignored.
        sw_jz.onValueChange = delegate (bool a)
        {
            SetTimeout.add(0.5f, sw_sbAnim.Play, true);
        };
    }

    private void PlayHxjAnim()
    {
        // Both parts must be placed. Using d_pg first finds lz_lxj inactive and does nothing more;
        // using d_lxj afterwards passes the check and plays d5_hxjAnim.
        if (d_pg.activeSelf && lz_lxj.activeSelf)
        {
            d5_hxjAnim.Play();
        }
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        if (d_pg.name == goodsName)
        {
            if(zoneGo.name == "sw5_lz")
            {
                d_pg.SetActive(true);
                PlayHxjAnim();
            }
            else
            {
                sw_pg.SetActive(true);
                sw_lxj.SetActive(false);
                sw_hzAnim.Play();
            }
        }
        else if(d_lxj.name == goodsName)
        {
            if(zoneGo.name == "sw5_lz")
            {
                lz_lxj.SetActive(true);
                PlayHxjAnim();
            }
            else
            {
                sw_pg.SetActive(false);
                sw_lxj.SetActive(true);
                sw_hzAnim.Play();
            }
        }
        else if("d5_hxj" == goodsName)
        {
            sw_cgAnim.Play();
        }
    }
}
