using UnityEngine;

/// <summary>
/// Base of the 30 levels: opening, the goods used on the scene, the level's end, and the view's two
/// places.
/// </summary>
public class LevelFrame : MonoBehaviour
{
    const float secondViewX = -1280;
    public int levelNum;
    /// <summary>
    /// Runs once after the next move of the view.
    /// </summary>
    public CallBack moveAction;

    public virtual void Open()
    {
        gameObject.SetActive(true);
        GameController.Instance.isInput = true;
        MoveBack(true);
    }

    public virtual void UseGoods(string goodsName, GameObject zoneGo)
    {
    }

    /// <summary>
    /// Locks input, unlocks the next level on a win, and after the delay stops the level's scene and
    /// shows the result with input back on.
    /// </summary>
    public void OverFrame(bool isWin, string key, float delay = 0)
    {
        GameController.Instance.isInput = false;
        BarrierData barrier = DataManage.Instance.GetBarrierData();
        if (isWin && barrier.unlockLevel <= levelNum)
        {
            barrier.unlockLevel = levelNum + 1;
            DataManage.Instance.SaveBarrierData(barrier);
        }
        SetTimeout.add(delay, delegate
        {
            gameObject.SetActive(false);
            NodeManager.OpenNode<OverNode>(false, true).Init(isWin, key);
            GameController.Instance.isInput = true;
        });
    }

    public void MoveBack(bool isShowBtn)
    {
        Move(0, isShowBtn);
    }

    public void MoveBack2(bool isShowBtn)
    {
        Move(secondViewX, isShowBtn);
    }

    void Move(float x, bool isShowBtn)
    {
        transform.localPosition = new Vector3(x, 0);
        MenuFrame.Instance.moveBtnPanel.ShowHide(isShowBtn);
        CallBack action = moveAction;
        moveAction = null;
        if (action != null)
        {
            action();
        }
    }
}
