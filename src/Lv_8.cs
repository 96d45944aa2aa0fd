/*
 * Clicking sw_yt runs sw_myAnim, and its end, MoYangEnd, gives one reward per click in a fixed
 * order tracked by curNum. The order is d_zjd, then d_kh, then d_jt; on the fourth run sw_jsAnim
 * plays and ends with OverFrame(false, "sw8_sb", 1). Using d_kh or d_jt replays sw_baAnim with a
 * different end handler. Only d_jt leads to sw_mm2 being active, and the sw_nczAnim started by
 * clicking d_cz needs that state to give d_cz; without it the animation ends in sw_sbAnim.
 * Clicking sw_qian leads to OverFrame(true, "cg", 1).
 */
using UnityEngine;
using UnityEngine.UI;
public class Lv_8 : LevelFrame
{
    public Text langText;
    public GameObject d_cz, d_zjd, d_kh, d_jt, sw_lsj, sw_yt, sw_jiao, sw_mm, sw_mm1, sw_mm2, sw_hl, sw_kh, sw_jt, sw_qian;
    public MyAnimEvent sw_myAnim, sw_jsAnim, sw_baAnim, sw_nczAnim, sw_sbAnim, sw_zjdAnim, sw_czAnim, sw_cgAnim;
    /// <summary>
    /// Counts finished sw_myAnim runs; it starts at 0 and is only ever increased.
    /// </summary>
    private int curNum;
    public override void Open()
    {
        base.Open();
        sw_nczAnim.onEndEvent = ChiziEnd;
        sw_myAnim.onEndEvent = MoYangEnd;

        sw_cgAnim.onEndEvent = delegate
        {
            OverFrame(true, "cg", 1);
        };
        sw_sbAnim.onEndEvent = delegate
        {
            OverFrame(false, "sb", 1);
        };
        sw_jsAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw8_sb", 1);
        };
        sw_zjdAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw8_sb1", 1);
        };
        UIEventListener.Get(sw_yt, AudioSoundType.None).onClick = ClickYangTuo;
        UIEventListener.Get(d_cz, AudioSoundType.None).onClick = sw_nczAnim.Play;
        UIEventListener.Get(sw_qian, AudioSoundType.None).onClick = delegate
        {
            sw_cgAnim.Play();
            sw_qian.SetActive(false);
        };

        string text = string.Empty;
        switch (GameController.Instance.gameLanguage)
        {
            case "ch":
                text = "一小时以后";
                break;
            case "jp":
                text = "一時間後";
                break;
            case "ok":
                text = "1 시간 후";
                break;
            default:
                text = "one hour later";
                break;
        }
        langText.text = text;
    }

    private void MoYangEnd()
    {
        sw_jiao.SetActive(false);
        // Trace: the first run has curNum 0, gives d_zjd, and moves curNum to 1. The fourth run,
        // at curNum 3, plays sw_jsAnim. From curNum 4 on no case matches and only the increment
        // happens.
        switch (curNum)
        {
            case 0:
                MenuFrame.Instance.AddGoods(d_zjd);
                break;
            case 1:
                MenuFrame.Instance.AddGoods(d_kh);
                break;
            case 2:
                MenuFrame.Instance.AddGoods(d_jt);
                break;
            case 3:
                sw_jsAnim.Play();
                break;
        }
        curNum++;
    }

    private void ClickYangTuo()
    {
        sw_myAnim.Play();
        sw_jiao.SetActive(true);
        // Shows only the object that the coming MoYangEnd acts on for the current curNum; from
        // curNum 4 on, all four are hidden.
        d_zjd.SetActive(curNum == 0);
        d_kh.SetActive(curNum == 1);
        d_jt.SetActive(curNum == 2);
        sw_lsj.SetActive(curNum == 3);
    }

    private void ChiziEnd()
    {
        if (sw_mm2.activeSelf)
        {
            MenuFrame.Instance.AddGoods(d_cz);
        }
        else
        {
            sw_mm1.SetActive(true);
            sw_mm.SetActive(false);
            sw_sbAnim.Play();
        }
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);
        if(d_kh.name == goodsName)
        {
            sw_kh.SetActive(true);
            sw_jt.SetActive(false);
            // onEndEvent is replaced, not added to, so the last use of d_kh or d_jt decides what
            // the next end of sw_baAnim does. It has to be set before Play.
            sw_baAnim.onEndEvent = delegate
            {
                sw_sbAnim.Play();
                sw_mm1.SetActive(true);
                sw_mm.SetActive(false);
                sw_hl.SetActive(true);
            };
            sw_baAnim.Play();
        }
        else if(d_jt.name == goodsName)
        {
            sw_kh.SetActive(false);
            sw_jt.SetActive(true);
            sw_baAnim.onEndEvent = delegate
            {
                sw_mm.SetActive(false);
                sw_mm2.SetActive(true);
            };
            sw_baAnim.Play();
        }
        else if(d_zjd.name == goodsName)
        {
            sw_zjdAnim.Play();
        }
        else if(d_cz.name == goodsName)
        {
            sw_czAnim.Play();
        }
    }
}
