/*
 * Runs level 19: five props are bound to MenuFrame.Instance.AddGoods for pickup, and UseGoods
 * reveals a matching scene object for each prop used. BirthdayEnd is the shared check, rerun after
 * the switch changes and after three of the props are used. It acts only when sw_hei, sw_ba,
 * sw_huo and sw_pz are all active, whatever order they appeared in. Clicking sw_qian ends the
 * level as a success on its own.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 19关
/// </summary>
public class Lv_19 : LevelFrame
{
    //道具Go
    public GameObject d_pz;
    public GameObject d_lz;
    public GameObject d_dg;
    public GameObject d_hc;
    public GameObject d_tf;

    //场景Go
    public GameObject sw_hei;
    public GameObject sw_dg;
    public GameObject sw_lz;
    public GameObject sw_huo;
    public GameObject sw_pz;
    public GameObject sw_ba;

    public GameObject sw_qian;
    public RadioButton sw_kg;
    public MyAnimEvent sw_meiAnim;

    public override void Open()
    {
        base.Open();
        UIEventListener.Get(d_pz).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_lz).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_dg).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_hc).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_tf).onClickGo = MenuFrame.Instance.AddGoods;

        UIEventListener.Get(sw_qian).onClick = delegate
        {
            OverFrame(true, "cg", 1);
        };

        // The switch shows sw_hei when on and hides it when off, so switching off leaves the check
        // unmet until it is switched on again.
        sw_kg.onValueChange = delegate (bool isOn)
        {
            sw_hei.SetActive(isOn);
            BirthdayEnd();
        };

        // Every object the check depends on starts hidden, so BirthdayEnd cannot pass until each
        // has been turned on during play.
        sw_hei.SetActive(false);
        sw_huo.SetActive(false);
        sw_dg.SetActive(false);
        sw_lz.SetActive(false);
        sw_pz.SetActive(false);
        sw_ba.SetActive(false);
    }

    void BirthdayEnd()
    {
        if(sw_hei.activeSelf && sw_ba.activeSelf && sw_huo.activeSelf && sw_pz.activeSelf)
        {
            MoveBack2(false);
            sw_meiAnim.Play();
        }
	}

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);

        // Only d_tf, d_hc and d_pz rerun the check; d_dg and d_lz just show sw_dg and sw_lz, which
        // the check ignores.
        if (d_tf.name == goodsName)
        {
            sw_ba.SetActive(true);
			// Only this branch hides the zone the prop was dropped on.
			zoneGo.SetActive(false);
            BirthdayEnd();
        }
        else if (d_dg.name == goodsName)
        {
            sw_dg.SetActive(true);
        }
        else if (d_lz.name == goodsName)
        {
            sw_lz.SetActive(true);
        }
        else if (d_hc.name == goodsName)
        {
            sw_huo.SetActive(true);
            BirthdayEnd();
        }
        else if (d_pz.name == goodsName)
        {
            sw_pz.SetActive(true);
            BirthdayEnd();
        }
    }
}
