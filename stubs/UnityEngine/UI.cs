// Stand-in for the Unity engine's UI: graphics, images, texts, buttons and sliders.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            listeners.ForEach(call => call());
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; }

        public bool raycastTarget { get; set; } = true;

        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Image : Graphic
    {
        float fill = 1;

        public Sprite sprite { get; set; }

        public int fillOrigin { get; set; }

        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0, 1); }

        public void SetNativeSize()
        {
            if (sprite != null)
            {
                rectTransform.sizeDelta = new Vector2(sprite.width, sprite.height);
            }
        }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Selectable : Behaviour
    {
        /// <summary>
        /// Only two transitions exist here, and ColorTint is 0 and so the default; in Unity, None
        /// is 0 and the list also has SpriteSwap.
        /// </summary>
        public enum Transition
        {
            ColorTint,
            Animation
        }

        public bool interactable { get; set; } = true;

        public Transition transition { get; set; }
    }

    public class Button : Selectable
    {
        public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
    }

    public class Slider : Selectable
    {
        public enum Direction
        {
            LeftToRight,
            RightToLeft
        }

        float amount;

        public float value { get => amount; set => amount = Math.Clamp(value, 0, 1); }

        public Direction direction { get; set; }

        public RectTransform fillRect { get; set; }

        public RectTransform handleRect { get; set; }

        /// <summary>The value is the pointer's distance from where it was pressed, over the slider's width.</summary>
        public void OnDrag(PointerEventData eventData)
        {
            float width = ((RectTransform)transform).sizeDelta.x;
            // Direction is ignored: the value is the straight distance from the press, so dragging
            // left or right raises it alike, unlike Unity, which maps the pointer's place along
            // the slider's axis.
            value = (eventData.position - eventData.pressPosition).magnitude / width;
            if (handleRect != null)
            {
                handleRect.localPosition = new Vector3(value * width, 0, 0);
            }
        }
    }
}
