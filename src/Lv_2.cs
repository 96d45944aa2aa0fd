/*
 * Clicking sw_qian plays sw_bbAnim; its end starts sw_cgAnim and hides sw_qian, and sw_cgAnim's
 * end reports success. Changing sw_gmr either way plays sw_maAnim, whose end reports failure.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 第2关
/// </summary>
public class Lv_2 : LevelFrame
{
    public GameObject sw_qian;
	public RadioButton sw_gmr;
	public MyAnimEvent sw_maAnim;
	public MyAnimEvent sw_bbAnim;
	public MyAnimEvent sw_cgAnim;

    public override void Open()
    {
        base.Open();

        sw_bbAnim.onEndEvent = delegate
        {
			sw_cgAnim.Play();
			// Hiding sw_qian stops a second click from restarting the chain.
			sw_qian.SetActive(false);
        };

		sw_cgAnim.onEndEvent = delegate
		{
			OverFrame(true, "cg", 1);
		};

		sw_maAnim.onEndEvent = delegate
		{
			OverFrame(false, "sb", 1);
		};
        
		sw_gmr.onValueChange = delegate(bool a)
		{
			sw_maAnim.Play();
		};

        UIEventListener.Get(sw_qian).onClick = sw_bbAnim.Play;
    }
}
