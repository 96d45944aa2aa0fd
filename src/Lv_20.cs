/*
 * Clicking sw_baima plays sw_baiAnim, which fails the level, while using d_yqt swaps sw_baima for
 * sw_banma. Clicking sw_banma plays sw_banAnim and then sw_wzAnim. Only when sw_wzAnim ends does
 * sw_qian get a click that plays sw_cgAnim and reports success.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 20关
/// </summary>
public class Lv_20 : LevelFrame
{
    //道具
    public GameObject d_yqt;

    //场景GO
    public GameObject sw_qian;
    public GameObject sw_baima;
    public GameObject sw_banma;

    public MyAnimEvent sw_cgAnim;
    public MyAnimEvent sw_baiAnim;
    public MyAnimEvent sw_banAnim;
    public MyAnimEvent sw_wzAnim;
    public MyAnimEvent sw_maAnim;

    public override void Open()
    {
        base.Open();

        sw_cgAnim.onEndEvent = delegate
        {
            OverFrame(true, "cg", 1);
        };

        sw_baiAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw20_sb", 1);
        };

        sw_maAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw20_sb1", 1);
        };

        sw_banAnim.onEndEvent = sw_wzAnim.Play;


        sw_wzAnim.onEndEvent = delegate
        {
            // Open attaches nothing to sw_qian, so clicks on it do nothing until this end event
            // runs.
            UIEventListener.Get(sw_qian).onClick = sw_cgAnim.Play;
        };

        UIEventListener.Get(d_yqt).onClickGo = MenuFrame.Instance.AddGoods;


        UIEventListener.Get(sw_baima).onClick = delegate
        {
            sw_baiAnim.Play();
            // Both clicks turn off sw_maAnim.MyAnim; sw_maAnim's own end event fails the level
            // with a separate key.
            sw_maAnim.MyAnim.enabled = false;
        };
        UIEventListener.Get(sw_banma).onClick = delegate
        {
            sw_banAnim.Play();
            sw_maAnim.MyAnim.enabled = false;
        };
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        
        if (d_yqt.name == goodsName)
        {
            sw_baima.SetActive(false);
            sw_banma.SetActive(true);
        }
    }
}
