// Stand-in for the Unity engine's event system: the pointer handler interfaces, and the dispatch of
// the host's clicks and touches to the objects' components.
using System;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IBeginDragHandler : IEventSystemHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler : IEventSystemHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public class PointerEventData
    {
        public Vector2 position, pressPosition;
    }

    public static class EventSystem
    {
        static GameObject pressed;
        static PointerEventData pointer;
        static bool dragging;

        /// <summary>True when a tap on the object would reach it: active, and its Graphic takes raycasts.</summary>
        static bool Reaches(GameObject target)
        {
            Graphic graphic = target.GetComponent<Graphic>();
            return target.activeInHierarchy && (graphic == null || graphic.raycastTarget);
        }

        public static bool Clickable(GameObject target)
        {
            Button button = target.GetComponent<Button>();
            return Reaches(target) && button != null && button.enabled && button.interactable;
        }

        public static void Click(GameObject target)
        {
            if (Clickable(target))
            {
                Engine.Catch(target.GetComponent<Button>().onClick.Invoke);
            }
        }

        public static void Press(GameObject target, Vector2 at)
        {
            pressed = target;
            dragging = false;
            pointer = new PointerEventData { position = at, pressPosition = at };
            Input.mousePosition = at;
            Send<IPointerDownHandler>(h => h.OnPointerDown(pointer));
        }

        public static void Move(Vector2 to)
        {
            pointer.position = to;
            Input.mousePosition = to;
            // The first Move after a press starts the drag at once; Unity waits until the pointer
            // passes its drag threshold.
            if (!dragging)
            {
                dragging = true;
                Send<IBeginDragHandler>(h => h.OnBeginDrag(pointer));
            }
            Send<IDragHandler>(h => h.OnDrag(pointer));
        }

        public static void Release()
        {
            if (dragging)
            {
                // End-drag goes out here before pointer-up; Unity sends pointer-up first, then
                // click and drop, then end-drag.
                Send<IEndDragHandler>(h => h.OnEndDrag(pointer));
            }
            Send<IPointerUpHandler>(h => h.OnPointerUp(pointer));
            pressed = null;
        }

        static void Send<T>(Action<T> call)
        {
            if (!Reaches(pressed))
            {
                return;
            }
            // Only the pressed object's own components receive the event; Unity goes up the
            // hierarchy to the first object with a handler.
            foreach (T handler in pressed.components.OfType<T>().ToArray())
            {
                if ((handler as Behaviour).enabled)
                {
                    Engine.Catch(() => call(handler));
                }
            }
        }
    }
}
