/*
 * Wires level one's interactions. Clicking sw_dy plays sw_baAnim, which chains into cgAnim and
 * then OverFrame(true, "cg"). Toggling sw_gml plays sbAnim, which ends with OverFrame(false,
 * "sb").
 */
using UnityEngine;
using UnityEngine.Events;

public class Lv_1 : LevelFrame
{
    public GameObject sw_dy;
    public RadioButton sw_gml;
    public MyAnimEvent sbAnim, cgAnim, sw_baAnim;

    public override void Open()
    {
        base.Open();

        cgAnim.onEndEvent = () => { OverFrame(true,"cg"); };
        sbAnim.onEndEvent = () => { OverFrame(false,"sb"); };
        sw_baAnim.onEndEvent = cgAnim.Play;
        sw_gml.onValueChange = (bool a) => { sbAnim.Play(); };
        UIEventListener.Get(sw_dy).onClick = sw_baAnim.Play;
        // The key is stored before GuideNode opens, so the guide appears only while no "lv1" key
        // exists in PlayerPrefs.
        if(!PlayerPrefs.HasKey("lv1"))
        {
            PlayerPrefs.SetInt("lv1", 1);
            NodeManager.OpenNode<GuideNode>(false, true);
        }
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
    }
}
