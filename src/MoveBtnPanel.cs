using UnityEngine;

/// <summary>
/// The two buttons that move the level's view back to the start or on to its second place.
/// </summary>
public class MoveBtnPanel : MonoBehaviour
{
    public GameObject btn_left, btn_right;

    void Awake()
    {
        UIEventListener.Get(btn_left).onClick = delegate
        {
            GameController.Instance.CurLevel.MoveBack(true);
        };
        UIEventListener.Get(btn_right).onClick = delegate
        {
            GameController.Instance.CurLevel.MoveBack2(true);
        };
    }

    public void ShowHide(bool isShow)
    {
        gameObject.SetActive(isShow);
    }
}
