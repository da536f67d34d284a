// Stand-in for the Unity engine (not Unity): the UI components, events and pointer data that src/ uses.
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);
        public void RemoveListener(UnityAction call) => listeners.Remove(call);
        public void RemoveAllListeners() => listeners.Clear();

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) call();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position, delta;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Toggle : Behaviour
    {
        public bool isOn;
    }

    public class GridLayoutGroup : Behaviour
    {
        public Vector2 cellSize, spacing;
    }

    /// <summary>Moves content by the pointer's travel since the drag began.</summary>
    public class ScrollRect : MonoBehaviour
    {
        public RectTransform content, viewport;
        Vector2 pointerStart;
        Vector3 contentStart;

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            pointerStart = eventData.position;
            contentStart = content.localPosition;
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            // The content moves by the raw pointer travel on both axes, with no viewport limits,
            // elasticity or axis settings. Unity's ScrollRect converts the pointer to local space
            // and applies its movement type.
            content.localPosition = new Vector3(contentStart.x + eventData.position.x - pointerStart.x,
                contentStart.y + eventData.position.y - pointerStart.y, contentStart.z);
        }
    }
}
