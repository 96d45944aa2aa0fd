/*
 * Runs level ten: four clickable items go into the goods menu, and using them drives animation
 * chains that end the level. Using d_qkl, d_dg or d_jt plays sw_baAnim, and after three of those
 * endings sw_meiAnim plays. Only while sw_meiAnim's object is active does clicking sw_qian start
 * sw_qianAnim, which leads to OverFrame(true). Using d_ls or toggling sw_men leads to OverFrame
 * with false.
 */
using UnityEngine;
using UnityEngine.Events;

public class Lv_10 : LevelFrame
{
   public GameObject d_ls, d_qkl, d_dg, d_jt, sw_qian, sw_qkl, sw_dg, sw_jt;
    public RadioButton sw_men;
    public MyAnimEvent sw_sbAnim, sw_cgAnim,sw_baAnim,sw_lsAnim,sw_meiAnim,sw_qianAnim;

    /// <summary>
    /// Number of sw_baAnim endings so far; the third one plays sw_meiAnim.
    /// </summary>
    int curNum;
    public override void Open()
    {
        base.Open();

        sw_lsAnim.onEndEvent = () => { OverFrame(false, "sb"); };
        sw_sbAnim.onEndEvent = () => { OverFrame(false, "sb"); };
        sw_cgAnim.onEndEvent = () => { OverFrame(true, "cg"); };
        sw_baAnim.onEndEvent = BaAnimEnd;
        sw_qianAnim.onEndEvent = sw_cgAnim.Play;

        UIEventListener.Get(d_ls).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_qkl).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_dg).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_jt).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_qian).onClick = () => { if (sw_meiAnim.gameObject.activeSelf) { sw_qianAnim.Play();} };
        // Input is switched off at once through GameController's isInput flag, and sw_sbAnim
        // starts 0.6 s later, ending with OverFrame(false, "sb").
        sw_men.onValueChange = (bool a) => { GameController.Instance.isInput = false; SetTimeout.add(0.6f, sw_sbAnim.Play); };
    }

    void BaAnimEnd()
    {
        curNum++;
        if(curNum >= 3)
        {
            sw_meiAnim.Play();
        }
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        // Shows only the sw_ object that matches the used item and hides the other two. For
        // example, using d_dg shows sw_dg and hides sw_qkl and sw_jt, and any other item hides all
        // three.
        sw_qkl.SetActive(d_qkl.name == goodsName);
        sw_dg.SetActive(d_dg.name == goodsName);
        sw_jt.SetActive(d_jt.name == goodsName);
        if(d_qkl.name == goodsName)
        {
            sw_baAnim.Play();
        }
        else if(d_dg.name == goodsName)
        {
            sw_baAnim.Play();
        }
        else if(d_jt.name == goodsName)
        {
            sw_baAnim.Play();
        }
        else if(d_ls.name == goodsName)
        {
            sw_lsAnim.Play();
        }
    }
}
