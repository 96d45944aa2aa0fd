/*
 * Fills one hint row: sets the image's sprite from UtilPath.hint plus the hint's TipImg, and the
 * text from LTLocalization keyed by the hint's Id.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class HintItem : MonoBehaviour
{
    public Image image;
    public Text text;

    public void Init(HintData hint)
    {
        GameTool.SetImageSprite(image, UtilPath.hint + hint.TipImg);
        text.text = LTLocalization.GetText(hint.Id.ToString());
    }
}
