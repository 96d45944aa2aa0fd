using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The result of a level: its image by key, next after a win (but the last level), again after a loss.
/// </summary>
public class OverNode : Node
{
    public Image image;
    public GameObject btn_next, btn_again;

    void Awake()
    {
        UIEventListener.Get(btn_next).onClick = delegate
        {
            GameController.Instance.OpenLevel(GameController.Instance.CurLevel.levelNum + 1);
        };
        UIEventListener.Get(btn_again).onClick = delegate
        {
            GameController.Instance.OpenLevel(GameController.Instance.CurLevel.levelNum);
        };
    }

    public void Init(bool isWin, string key)
    {
        GameTool.SetImageSprite(image, UtilPath.over + key);
        btn_next.SetActive(isWin && GameController.Instance.CurLevel.levelNum < DataManage.Instance.levelDataList.Count);
        btn_again.SetActive(!isWin);
    }
}
