/*
 * Four props are bound for pickup, and there are three failure routes: clicking sw_nl, changing
 * sw_guan, or using d_ykq before sw_sz is visible. The winning order is to use d_sz, which shows
 * sw_sz, and then d_ykq, which plays cgAnim. Using d_dc sets IsUse on the inventory entry whose
 * IconID matches d_ykq's name. Picking up d_zp also stores szAnim.Play in moveAction. Open ends by
 * filling langText with a localized label.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 第24关
/// </summary>
public class Lv_24 : LevelFrame
{
	public Text langText;

	public GameObject d_dc;
    public GameObject d_ykq;
    public GameObject d_zp;
    public GameObject d_sz;

    public GameObject sw_nl;
    public GameObject sw_wb;
    public GameObject sw_ls;
    public GameObject sw_sz;
	public RadioButton sw_guan;

	public MyAnimEvent nlAnim;
	public MyAnimEvent szAnim;
	public MyAnimEvent sbAnim;
	public MyAnimEvent cgAnim;

    public override void Open()
    {
        base.Open();

        cgAnim.onEndEvent = delegate
        {
            OverFrame(true, "cg", 1);
        };

		sbAnim.onEndEvent = delegate
		{
			OverFrame(false, "sw24_sb", 1);
		};

		nlAnim.onEndEvent = delegate
		{
			OverFrame(false, "sw3_sb", 1);
		};

        sw_guan.onValueChange = delegate (bool a)
        {
			OverFrame(false, "sw3_sb", 1);
        };

        UIEventListener.Get(d_dc).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_zp).onClickGo = delegate (GameObject a)
        {
            MenuFrame.Instance.AddGoods(d_zp);
            moveAction = szAnim.Play;
        };
        UIEventListener.Get(d_ykq).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(d_sz).onClickGo = MenuFrame.Instance.AddGoods;
        UIEventListener.Get(sw_nl).onClick = nlAnim.Play;

		string langStr = string.Empty;

		// Chooses the label from GameController's language code; any code other than the three
		// listed gets the English text.
		switch (GameController.Instance.gameLanguage)
        {
            case "ch":
                langStr = "100年以后";
                break;
            case "jp":
                langStr = "100年後";
                break;
            case "ok":
                langStr = "100 년 후";
                break;
            default:
                langStr = "100 years later";
                break;
        }
        langText.text = langStr;
    }

    public override void UseGoods(string goodsName, GameObject zoneGo)
    {
        base.UseGoods(goodsName, zoneGo);

        if (d_dc.name == goodsName)
        {
            // Find returns null when no entry matches, so d_ykq's entry has to be in goodsDataList
            // before d_dc is used.
            MenuFrame.Instance.goodsDataList.Find((p) =>
            {
                return p.IconID == d_ykq.name;
            }).IsUse = true;
        }
        else if(d_sz.name == goodsName)
        {
            sw_sz.SetActive(true);
        }
        else if(d_ykq.name == goodsName)
        {
            if(sw_sz.activeSelf)
            {
                cgAnim.Play();
			}
			else
			{
                sbAnim.Play();
            }
        }
    }
}
