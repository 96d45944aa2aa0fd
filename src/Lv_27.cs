/*
 * The isOn flag is set when d_xj is picked up. After that, clicking sw_jz opens panel_tx, and
 * panel_bg closes it. Clicking panel_xj shows panel_zp, removes d27_xj and plays sgAnim. sgAnim's
 * end grants d27_zp1 if panel_yj is still showing, or d27_zp2 if panel_yj was clicked away first.
 * d27_zp1 leads to failure through cdAnim; d27_zp2 plays sw_xk, and when that ends sw_qian can
 * start cgAnim and success.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 第27关
/// </summary>
public class Lv_27 : LevelFrame
{
    public GameObject d_xj;

    public GameObject sw_jz;
    public GameObject sw_qian;
    public GameObject sw_ap1;
    public GameObject sw_zp2;
    public GameObject panel_tx;
    public GameObject panel_bg;
    public GameObject panel_yj;
    public GameObject panel_xj;
	public GameObject panel_zp;
    public RadioButton panel_sz;
    public CommonAnimation sw_xk;

    public MyAnimEvent sgAnim;
    public MyAnimEvent cdAnim;
    public MyAnimEvent cgAnim;

    private bool isOn = false;

    public override void Open()
    {
        base.Open();

        cgAnim.onEndEvent = delegate
        {
            OverFrame(true, "cg", 1);
        };

        cdAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw26_sb", 1);
        };

        sgAnim.onEndEvent = OnClickXj;

        UIEventListener.Get(d_xj).onClick = delegate
        {
            isOn = true;
            MenuFrame.Instance.AddGoods(d_xj);
        };

        UIEventListener.Get(sw_jz).onClick = delegate
        {
            if(isOn)
            {
                panel_tx.SetActive(true);
            }
        };
        UIEventListener.Get(panel_bg).onClick = delegate
        {
            panel_tx.SetActive(false);
        };

        UIEventListener.Get(panel_yj).onClick = delegate
        {
            // Hiding panel_yj here is what selects the d27_zp2 branch later in OnClickXj.
            panel_yj.SetActive(false);
            panel_sz.SetValue(true);
        };

        UIEventListener.Get(panel_xj).onClick = delegate
        {
			panel_zp.SetActive(true);
            sgAnim.Play();
            MenuFrame.Instance.RemoveGoods("d27_xj");
        };

        // panel_tx starts hidden whatever its state in the scene.
        panel_tx.SetActive(false);
    }

    /// <summary>
    /// The callback detaches sw_jz's click and then clears itself, so once it has run panel_tx can
    /// no longer be reopened.
    /// </summary>
    void OnClickXj()
    {
        MenuFrame.Instance.getCallBack = delegate
        {
            UIEventListener.Get(sw_jz).onClick = null;
            MenuFrame.Instance.getCallBack = null;
            panel_tx.SetActive(false);
        };
        if(panel_yj.activeSelf)
        {
            MenuFrame.Instance.AddGoods("d27_zp1");
        }
        else
        {
            MenuFrame.Instance.AddGoods("d27_zp2");
        }
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        if("d27_zp1" == goodsName)
        {
            sw_ap1.SetActive(true);
            cdAnim.Play();
        }
        else if("d27_zp2" == goodsName)
        {
            sw_zp2.SetActive(true);
            // Open gives sw_qian no click, so success is reachable only after sw_xk's end action
            // attaches one.
            sw_xk.pointEndAction = delegate
            {
                UIEventListener.Get(sw_qian).onClick = cgAnim.Play;
            };
            sw_xk.Play();
        }
    }
}
