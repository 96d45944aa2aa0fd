using UnityEngine;

/// <summary>
/// Plays the object's clip and hands the clip's events on to the level.
/// </summary>
[RequireComponent(typeof(Animator))]
public class MyAnimEvent : MonoBehaviour
{
    public CallBack onEvent1, onEvent2, onEndEvent;
    public Animator MyAnim { get { return GetComponent<Animator>(); } }

    /// <summary>
    /// Shows the object and plays its clip from the start.
    /// </summary>
    public void Play()
    {
        gameObject.SetActive(true);
        MyAnim.Play(gameObject.name, -1, 0);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    // The clip's events.
    void Event1()
    {
        if (onEvent1 != null) onEvent1();
    }

    void Event2()
    {
        if (onEvent2 != null) onEvent2();
    }

    void EndEvent()
    {
        if (onEndEvent != null) onEndEvent();
    }
}
