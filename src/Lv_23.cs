/*
 * The isOn flag is set once lqAnim ends. After that, clicking sw_qian succeeds, while clicking it
 * earlier with sw_bing or sw_bing2 showing fails. Clicking wyAnim's object starts lqAnim. When
 * wyAnim ends, input is blocked while sw_hs plays, and sw_hs's fade end hides sw_bing and shows
 * sw_bing2 to match the sw_bx switch. The switch toggles sw_bing before sw_hs is active and
 * sw_bing2 after, blocking input when turned on; the fade end actions of those objects unblock it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 第23关
/// </summary>
public class Lv_23 : LevelFrame
{
    public GameObject sw_qian;
    public CommonAnimation sw_hs;
    public CommonAnimation sw_bing;
	public CommonAnimation sw_bing2;
	public CommonAnimation sw_bcolor;
    public RadioButton sw_bx;
	public MyAnimEvent wyAnim;
	public MyAnimEvent klAnim;
	public MyAnimEvent lqAnim;
	public MyAnimEvent qianAnim;

	private bool isOn = false;

    public override void Open()
    {
        base.Open();
		klAnim.onEndEvent = delegate
		{
			OverFrame(false, "sw23_sb", 1);
		};

		qianAnim.onEndEvent = delegate
		{
			OverFrame(true, "cg", 1);
		};

		lqAnim.onEndEvent = delegate
		{
			sw_bcolor.Play();
			isOn = true;
		};

		sw_hs.alphaEndAction = delegate
		{
			sw_bing.gameObject.SetActive(false);
			sw_bing2.gameObject.SetActive(sw_bx.isOn);
			GameController.Instance.isInput = true;
		};

        sw_bing.alphaEndAction = delegate
        {
            GameController.Instance.isInput = true;
        };

		sw_bing2.alphaEndAction = delegate
		{
			GameController.Instance.isInput = true;
		};

        wyAnim.onEndEvent = delegate
        {
			sw_hs.Play();
            GameController.Instance.isInput = false;
        };

        UIEventListener.Get(wyAnim.gameObject).onClick = lqAnim.Play;
		UIEventListener.Get(sw_qian).onClick = delegate
		{
			if(isOn)
			{
				qianAnim.Play();
			}
			else if(sw_bing.gameObject.activeSelf || (sw_bing2.gameObject.activeSelf && !isOn))
            {
                klAnim.Play();
			}
		};

        // The parameter isOn hides the field of the same name, so this handler reads the switch's
        // new value and leaves the field unchanged.
        sw_bx.onValueChange = delegate(bool isOn) 
        {
            if(isOn)
            {
                GameController.Instance.isInput = false;
            }
            if(sw_hs.gameObject.activeSelf)
            {
                sw_bing2.gameObject.SetActive(isOn);
            }
			else
			{
                sw_bing.gameObject.SetActive(isOn);
			}
        };
    }
}
