using UnityEngine;

/// <summary>
/// A screen over the game: select, guide and result.
/// </summary>
public class Node : MonoBehaviour
{
    public virtual void Open()
    {
        gameObject.SetActive(true);
    }

    public virtual void Close()
    {
        gameObject.SetActive(false);
    }
}
