/*
 * Clicking sw_qian plays cgAnim and ends in success, and changing sw_men either way ends in
 * failure. Using d_fj plays fjAnim, and huaAnim can be started by a click only once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 第22关
/// </summary>
public class Lv_22 : LevelFrame
{
    public GameObject d_fj;
    public GameObject sw_qian;
    public CommonAnimation huaAnim;
    public RadioButton sw_men;

    public MyAnimEvent fjAnim;
    public MyAnimEvent cgAnim;

    public override void Open()
    {
        base.Open();

        cgAnim.onEndEvent = delegate
        {
            OverFrame(true, "cg", 1);
        };

        UIEventListener.Get(d_fj).onClickGo = MenuFrame.Instance.AddGoods;

        UIEventListener.Get(huaAnim.gameObject).onClick = delegate
        {
            huaAnim.Play();
            // Clearing its own handler makes the click one-shot, so later clicks cannot restart
            // huaAnim.
            UIEventListener.Get(huaAnim.gameObject).onClick = null;
        };

        UIEventListener.Get(sw_qian).onClick = cgAnim.Play;
        sw_men.onValueChange = delegate (bool isOn)
        {
            OverFrame(false, "sw22_sb", 1);
        };
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        if (d_fj.name == goodsName)
        {
            fjAnim.Play();
        }
    }
}
