using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// A switch in the scene: a tap flips isOn when it is interactable and input is allowed.
/// </summary>
public class RadioButton : MonoBehaviour, IPointerClickHandler
{
    public bool isOn;
    public bool interactable = true;
    public UnityAction<bool> onValueChange;

    public void SetValue(bool value)
    {
        isOn = value;
        if (onValueChange != null)
        {
            onValueChange(isOn);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (interactable && GameController.Instance.isInput)
        {
            SetValue(!isOn);
        }
    }
}
