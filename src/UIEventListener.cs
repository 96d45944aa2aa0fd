/*
 * Get adds the listener once and reuses it. Each call sets the sound to its argument, so a call
 * without one resets it to click. A tap while isInput is false does nothing. Otherwise the sound
 * plays, then onClick, then onClickGo.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A tap on the object, while input is allowed, plays its sound (unless None) and calls onClick and
/// onClickGo.
/// </summary>
public class UIEventListener : MonoBehaviour, IPointerClickHandler
{
    public CallBack onClick;
    public CallBack<GameObject> onClickGo;
    public AudioSoundType sound = AudioSoundType.click;

    public static UIEventListener Get(GameObject go, AudioSoundType sound = AudioSoundType.click)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
        {
            listener = go.AddComponent<UIEventListener>();
        }
        listener.sound = sound;
        return listener;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (!GameController.Instance.isInput)
        {
            return;
        }
        if (sound != AudioSoundType.None)
        {
            AudioManager.Instance.PlaySound(sound);
        }
        if (onClick != null)
        {
            onClick();
        }
        if (onClickGo != null)
        {
            onClickGo(gameObject);
        }
    }
}
