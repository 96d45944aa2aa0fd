// Stand-in for Unity's UI, event-system and event types: images and texts log what they show; taps
// and drags come from the host (the console player), not from a screen.
namespace UnityEngine.UI
{
    /// <summary>
    /// Derives straight from Component, so it has no enabled flag or lifecycle calls, unlike
    /// Unity's Image and Text, which are MonoBehaviours through Graphic.
    /// </summary>
    public class Image : Component
    {
        Sprite shown;
        Color tint = Color.white;

        public Sprite sprite
        {
            get { return shown; }
            set
            {
                shown = value;
                EngineLoop.Write(gameObject, "sprite " + gameObject.Path + " = " + (value == null ? "none" : value.name));
            }
        }

        public Color color
        {
            get { return tint; }
            set
            {
                tint = value;
                EngineLoop.Write(gameObject, "color " + gameObject.Path + " = " + value);
            }
        }
    }

    public class Text : Component
    {
        string shown = "";

        public string text
        {
            get { return shown; }
            set
            {
                if (shown == value) return;
                shown = value;
                EngineLoop.Write(gameObject, "text " + gameObject.Path + " = " + value);
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public GameObject pointerEnter;
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);
}
