// Stand-in for UnityEngine.EventSystems: handler interfaces, event data, and ExecuteEvents.Click to deliver a tap.
using System;

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
    }

    public class BaseEventData { }
    public class PointerEventData : BaseEventData { }

    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IDropHandler { void OnDrop(PointerEventData eventData); }
    public interface ISelectHandler { void OnSelect(BaseEventData eventData); }
    public interface IUpdateSelectedHandler { void OnUpdateSelected(BaseEventData eventData); }

    /// <summary>Stand-in only: delivers input the way Unity's input module would.</summary>
    public static class ExecuteEvents
    {
        /// <summary>
        /// A tap on go: OnPointerDown and OnPointerUp go to the nearest object (go or a parent) with a down
        /// handler (else a click handler); OnPointerClick follows when that is also the nearest click handler.
        /// Returns whether a click was delivered; false for null or inactive objects, and for a Graphic that is
        /// no raycast target (the tap does not hit it).
        /// </summary>
        public static bool Click(GameObject go)
        {
            if (go == null || !go.activeInHierarchy || go.GetComponent<UI.Graphic>() is UI.Graphic g && !g.raycastTarget) return false;
            var data = new PointerEventData();
            var press = Target<IPointerDownHandler>(go) ?? Target<IPointerClickHandler>(go);
            Execute<IPointerDownHandler>(press, h => h.OnPointerDown(data));
            Execute<IPointerUpHandler>(press, h => h.OnPointerUp(data));
            if (press == null || press != Target<IPointerClickHandler>(go)) return false;
            Execute<IPointerClickHandler>(press, h => h.OnPointerClick(data));
            return true;
        }

        static GameObject Target<T>(GameObject go)
        {
            for (var t = go.transform; t != null; t = t.parent)
                foreach (var c in t.gameObject.components)
                    if (c is T && Eligible(c)) return t.gameObject;
            return null;
        }

        static bool Eligible(Component c) => !c.destroyed && (c is not Behaviour b || b.isActiveAndEnabled);

        static void Execute<T>(GameObject go, Action<T> f)
        {
            if (go == null) return;
            foreach (var c in go.components.ToArray())
                if (c is T h && Eligible(c))
                    EngineLoop.Call(() => f(h));
        }
    }
}
