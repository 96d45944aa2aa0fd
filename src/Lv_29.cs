/*
 * The outcome hangs on one flag set by using d_jd, which activates sw_hh. A click on sw_bc while
 * sw_hh is active plays baAnim and ends with OverFrame(true, "cg", 1). A click while it is
 * inactive plays maAnim and ends with OverFrame(false, "sw29_sb", 1).
 */
using UnityEngine;
public class Lv_29 : LevelFrame
{
    public GameObject d_jd, sw_hh, sw_bc;
    public MyAnimEvent maAnim, baAnim;
    public override void Open()
    {
        base.Open();

        baAnim.onEndEvent = delegate
        {
            OverFrame(true, "cg", 1);
        };
        maAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw29_sb", 1);
        };

        UIEventListener.Get(d_jd, AudioSoundType.None).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_bc, AudioSoundType.None).onClick = delegate
        {
            if(sw_hh.activeSelf)
            {
                baAnim.Play();
            }
            else
            {
                maAnim.Play();
            }
        };
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        if(d_jd.name == goodsName)
        {
            sw_hh.SetActive(true);
        }
    }
}
