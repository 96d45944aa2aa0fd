/*
 * Open binds the end callbacks, a door toggle and the clicks. ClickDiTan moves sw_dt through the
 * positions in dtMoveDis, and UseGoods picks an animation only from the zone an item is used on.
 * Clicking sw_gz directly plays sw_jxAnim, whose end calls OverFrame(false, "sw3_sb", 1). Clicking
 * sw_qian leads to OverFrame(true, "cg", 1).
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
public class Lv_9 :LevelFrame
{
    public GameObject d_tc, sw_gz, sw_dt, sw_qian;
    public RadioButton sw_men;
    public Collider2D sw_bl;
    public MyAnimEvent sw_gzAnim, sw_jxAnim, sw_blAnim, sw_sbAnim, sw_cgAnim;
    public List<int> dtMoveDis;
    private int curNum;
    public override void Open()
    {
        base.Open();

        sw_cgAnim.onEndEvent = delegate
        {
            OverFrame(true, "cg", 1);
        };

        sw_gzAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw3_sb", 1);
        };

        sw_jxAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw3_sb", 1);
        };

        sw_sbAnim.onEndEvent = delegate
        {
            OverFrame(false, "sb", 1);
        };

        // Toggling sw_men either way blocks input and plays the failure animation one second
        // later.
        sw_men.onValueChange = delegate (bool a)
        {
            SetTimeout.add(1, sw_sbAnim.Play, true);
            GameController.Instance.isInput = false;
        };

        UIEventListener.Get(d_tc, AudioSoundType.None).onClick = delegate
        {
            MenuFrame.Instance.AddGoods(d_tc);
        };

        UIEventListener.Get(sw_qian, AudioSoundType.None).onClick = delegate
        {
            sw_cgAnim.Play();
            sw_qian.SetActive(false);
        };
        UIEventListener.Get(sw_gz, AudioSoundType.None).onClick = sw_jxAnim.Play;
        UIEventListener.Get(sw_dt, AudioSoundType.None).onClick = ClickDiTan;
    }

    private void ClickDiTan()
    {

        // Trace: at curNum 0 and 1, sw_dt moves to dtMoveDis[0] and dtMoveDis[1]. On the third
        // click (curNum 2), the click handler is removed and sw_bl's collider enabled before the
        // move to dtMoveDis[2]. dtMoveDis therefore needs at least three entries.
        if (curNum >= 2)
        {
            UIEventListener.Get(sw_dt, AudioSoundType.None).onClick = null;
            sw_bl.enabled = true;
        }
        sw_dt.transform.localPosition = new Vector3(dtMoveDis[curNum], 0);
        curNum++;
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        // goodsName is not checked: any item used on sw_gz plays sw_gzAnim, and any other zone
        // plays sw_blAnim.
        if(zoneGo.name == sw_gz.name)
        {
            sw_gzAnim.Play();
        }
        else
        {
            sw_blAnim.Play();
        }
    }
}
