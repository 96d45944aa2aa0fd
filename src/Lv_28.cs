/*
 * Sets up a scene with two outcomes, both reached through items dropped on it. Open binds the
 * animation callbacks and click handlers, picks a caption by language, and resets a pair of
 * toggled objects. UseGoods then plays an animation for the item that was used. Using d_ll plays
 * llAnim, which ends with OverFrame(true, "cg", 1). Using d_tc plays tcAnim, which ends with
 * OverFrame(false, "sw28_sb", 1).
 */
using UnityEngine;
using UnityEngine.UI;

public class Lv_28 : LevelFrame
{
    public Text langText;
    public GameObject d_tc, d_ll, sw_zb, sw_zb1, sw_cj1, sw_cj2;
    public MyAnimEvent tcAnim, llAnim, nszAnim, sszAnim;
    public override void Open()
    {
        base.Open();

        llAnim.onEndEvent = delegate
        {
            OverFrame(true, "cg", 1);
        };
        tcAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw28_sb", 1);
        };
        // The onEvent1 callbacks of nszAnim and sszAnim swap which of sw_cj1 and sw_cj2 is shown,
        // so clicks on sw_zb and sw_zb1 flip the same pair back and forth.
        nszAnim.onEvent1 = delegate
        {
            sw_cj1.SetActive(false);
            sw_cj2.SetActive(true);
        };
        sszAnim.onEvent1 = delegate
        {
            sw_cj1.SetActive(true);
            sw_cj2.SetActive(false);
        };

        UIEventListener.Get(d_tc, AudioSoundType.None).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_ll, AudioSoundType.None).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_zb, AudioSoundType.None).onClick = nszAnim.Play;
        UIEventListener.Get(sw_zb1, AudioSoundType.None).onClick = delegate
        {
            // sszAnim plays only while d_ll is inactive; once d_ll is active, clicking sw_zb1 does
            // nothing.
            if (!d_ll.activeSelf)
            {
                sszAnim.Play();
            }
        };
        // The caption depends on the language code, and any code other than the three listed falls
        // back to the English text.
        string lang = string.Empty;
        switch (GameController.Instance.gameLanguage)
        {
            case "ch":
                lang = "5年前";
                break;
            case "jp":
                lang = "5年前";
                break;
            case "ok":
                lang = "5 년 전";
                break;
            default:
                lang = "5 years ago";
                break;
        }
        langText.text = lang;
        // Open always starts the pair with sw_cj1 shown and sw_cj2 hidden, whatever the animations
        // left behind.
        sw_cj1.SetActive(true);
        sw_cj2.SetActive(false);
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        if (d_tc.name == goodsName)
        {
            tcAnim.Play();
        }
        else if (d_ll.name == goodsName)
        {
            llAnim.Play();
        }
    }
}
