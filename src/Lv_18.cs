/*
 * Level eighteen tracks two animations with shared flags. isChouzi is true while sw_czAnim plays,
 * and isHave is true between sw_menAnim's open and close events if no sw_czAnim was running.
 * Clicking sw_hz sets sw_men when isHave is true, and otherwise plays sw_czAnim. The sixth
 * sw_czAnim ending plays sw_cgAnim, while a third door close, or an open during sw_czAnim, sets
 * sw_men.
 */
using UnityEngine;
using UnityEngine.Events;

public class Lv_18 : LevelFrame
{
    public GameObject sw_hz, sw_qian;
    public RadioButton sw_men;
    public MyAnimEvent sw_sbAnim, sw_czAnim, sw_menAnim, sw_cgAnim;
    int openNum, chouziNum;
    bool isHave, isChouzi;

    public override void Open()
    {
        base.Open();

        sw_cgAnim.onEndEvent = () => { OverFrame(true, "cg"); };
        sw_sbAnim.onEndEvent = () => { OverFrame(false, "sb"); };
        sw_czAnim.onEndEvent = ChouziAnimEnd;

        sw_menAnim.onEvent1 = OpenDoor;
        sw_menAnim.onEvent2 = CloseDoor;

        UIEventListener.Get(sw_hz).onClick = ClickHezi;
        sw_men.onValueChange = (bool a) => { sw_sbAnim.Play(); };
    }

    void ChouziAnimEnd()
    {
        isChouzi = false;

        chouziNum++;
        if(chouziNum >= 6)
        {
            sw_cgAnim.Play();
        }
    }

    void ClickHezi()
    {
        if(isHave)
        {
            sw_men.SetValue(true);
        }
        else
        {
            // chouziNum is an int, so these ranges mean exactly 4 and 5. The fifth play shows
            // sw_qian at its first event and the sixth hides it. The first four plays leave
            // onEvent1 as it is.
            if (chouziNum >= 4 && chouziNum < 5)
            {
                sw_czAnim.onEvent1 = () => { sw_qian.SetActive(true); };
            }
            else if(chouziNum >= 5 && chouziNum < 6)
            {
                sw_czAnim.onEvent1 = () => { sw_qian.SetActive(false); };
            }
            sw_czAnim.Play();
            isChouzi = true;
        }
    }

    void OpenDoor()
    {
        if(isChouzi)
        {
            sw_men.SetValue(true);
        }
        else
        {
            isHave = true;
        }
    }

    void CloseDoor()
    {
        isHave = false;

        openNum++;
        // For example, the third CloseDoor brings openNum to 3 and sets sw_men.
        if(openNum >= 3)
        {
            sw_men.SetValue(true);
        }
    }
}
