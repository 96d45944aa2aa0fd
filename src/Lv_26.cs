/*
 * Prop use is combined with an on-screen keypad. Clicking sw_dzs opens panel_dzs and hides the
 * move buttons. The keypad keys, named and wired by InitCode, append digits to Input_Num, and both
 * Enter and panel_close run PlayDzsAnim, which restores the buttons, closes the panel and plays
 * dzsAnim into a failure. d_dn can be picked up only while sw_mei is on, which using d_jt on the
 * sw10_mei zone sets; using d_jt on sw26_cq instead queues jtAnim and moves back into a failure.
 * Clicking sw_qian succeeds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 26关
/// </summary>
public class Lv_26 : LevelFrame
{
    //道具
    public GameObject d_dn;
    public GameObject d_yj;
    public GameObject d_jt;

    //场景Go
    public GameObject sw_dzs;
    public GameObject sw_mmx;
    public GameObject sw_qian;
    public GameObject panel_dzs;//电子锁
    public GameObject panel_close;//关闭电子锁

    public RadioButton sw_mei;
    public MyAnimEvent cgAnim;
    public MyAnimEvent jtAnim;
    public MyAnimEvent dnAnim;
    public MyAnimEvent yjAnim;
    public MyAnimEvent dzsAnim;
    public Transform grid;
    public Text Input_Num;
    /// <summary>
    /// True until the first key press after InitCode or a clear-all; while true, the first typed
    /// character replaces any text already in the field.
    /// </summary>
    private bool isFirst = true;//是否为第一个数字


    public override void Open()
    {
        base.Open();

        cgAnim.onEndEvent = delegate
        {
            OverFrame(true, "cg", 1);
        };
        jtAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw3_sb", 1);
        };
        dzsAnim.onEndEvent = delegate
        {
            OverFrame(false, "sw26_sb", 1);
        };
		yjAnim.onEndEvent = delegate
		{
            sw_mmx.SetActive(true);
		};
        UIEventListener.Get(d_yj).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_jt).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_dn).onClickGo = ClickDianNao;  
        UIEventListener.Get(panel_close).onClick = PlayDzsAnim;
        UIEventListener.Get(sw_qian).onClick = cgAnim.Play;
        UIEventListener.Get(sw_dzs).onClick = delegate
        {
            panel_dzs.SetActive(true);
            MenuFrame.Instance.moveBtnPanel.ShowHide(false);
        };
        InitCode();
    }

    //电子锁
    void InitCode()
    {
        isFirst = true;
        // Child i is named after KeyType value i+1, so the grid's children must be ordered Seven,
        // Eight, Nine, Four, Five, Six, One, Two, Three, Clear, Zero, Enter; None is never
        // assigned to a key.
        for (int i = 0; i < grid.childCount; i++)
        {
            GameObject keyTemp = grid.GetChild(i).gameObject;
            keyTemp.name = ((KeyType)(i + 1)).ToString();
            UIEventListener.Get(keyTemp).onClickGo = ClickItem;

        }
    }
    void ClickItem(GameObject go)
    {
        // The key is recognised by the name InitCode gave it.
        KeyType curK = GameTool.StrToEnum<KeyType>(go.name);

        switch (curK)
        {
            case KeyType.Clear:
                OnClickClearKey();
                break;
            case KeyType.Enter:
                PlayDzsAnim();
                break;
            // Zero has its own case because its value, 11, lies past the end of the ten-character
            // table below.
            case KeyType.Zero:
                Input_Num.text += 0;
                break;
            case KeyType.None:
                break;
            default:
                // An enum value is the key's place on the keypad, not its digit, so the digit is
                // looked up by that place: Seven adds "7" and One adds "1".
                Input_Num.text += "0789456123"[(int)curK];
                break;
        }

        // Keeps at most the last six characters. With "123456", pressing Eight gives "1234568",
        // trimmed to "234568". On the first press, earlier text is also dropped: "5" followed by
        // Seven gives "57", trimmed to "7".
        if (Input_Num.text.Length > 6 || (isFirst && Input_Num.text.Length > 1))
        {
            //超出最大输入长度
            Input_Num.text = Input_Num.text.Remove(0, 1);
        }
        // Any key, including Clear, Enter and None, ends the first-press state.
        isFirst = false;
    }
    /// <summary>
    /// Without isClearAll it deletes the last character, and an empty field is left as it is; only
    /// the clear-all form resets isFirst.
    /// </summary>
    public void OnClickClearKey(bool isClearAll = false)
    {
        if (!string.IsNullOrEmpty(Input_Num.text))
        {
            if (isClearAll)
            {
                Input_Num.text = "";
                isFirst = true;
            }
            else
            {
                Input_Num.text = Input_Num.text.Remove(Input_Num.text.Length - 1);      // 删掉栏位最末端一个字符
            }
        }
    }

    /// <summary>
    /// Undoes what the sw_dzs click did before playing dzsAnim, whose end fails the level.
    /// </summary>
    void PlayDzsAnim()
    {
        MenuFrame.Instance.moveBtnPanel.ShowHide(true);
        panel_dzs.SetActive(false);
        dzsAnim.Play();
    }

    private void ClickDianNao(GameObject go)
    {
        if (sw_mei.isOn)
        {
            MenuFrame.Instance.AddGoods(go);
        }
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);

        if (d_jt.name == goodsName)
        {
            // The zone is matched by name; any other zone does nothing for d_jt here.
            if (zoneGo.name == "sw10_mei")
            {
                sw_mei.SetValue(true);
            }
            else if(zoneGo.name == "sw26_cq")
            {
                // jtAnim.Play is stored in moveAction before MoveBack(true) is called; jtAnim's
                // end fails the level.
                moveAction = jtAnim.Play;
                MoveBack(true);
            }
        }
        else if (d_yj.name == goodsName)
        {
            yjAnim.Play();
        }
        else if (d_dn.name == goodsName)
        {
            dnAnim.Play();
        }
    }

	/// <summary>
	/// Values 1 to 9 follow the keypad's rows from the top, which is why ClickItem looks up the
	/// digit by value.
	/// </summary>
	public enum KeyType
		{
			None,
			Seven,
			Eight,
			Nine,
			Four,
			Five,
			Six,
			One,
			Two,
			Three,
			Clear,
			Zero,
			Enter,
		}
}
