// Stand-in for the Unity engine, written for this project (not the real engine): the event system
// with its selected object, the event data and the handler interfaces its UI components take.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface ISubmitHandler : IEventSystemHandler
    {
        void OnSubmit(BaseEventData eventData);
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler : IEventSystemHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
        }
    }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position;
        public Vector2 delta;

        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }
    }

    // The input module's keyboard part: Return submits the selected object (its ISubmitHandler
    // components), as a click would.
    public class EventSystem : MonoBehaviour
    {
        static readonly List<EventSystem> enabledSystems = new List<EventSystem>();
        GameObject selected;

        // The last enabled event system.
        public static EventSystem current => enabledSystems.Count > 0 ? enabledSystems[enabledSystems.Count - 1] : null;

        public GameObject currentSelectedGameObject => selected;

        public void SetSelectedGameObject(GameObject selected) => this.selected = selected;

        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer) => this.selected = selected;

        void OnEnable() => enabledSystems.Add(this);

        void OnDisable() => enabledSystems.Remove(this);

        void Update()
        {
            if (current != this || selected == null || !Input.GetKeyDown(KeyCode.Return))
            {
                return;
            }
            foreach (ISubmitHandler handler in selected.GetComponents<ISubmitHandler>())
            {
                if (!(handler is Behaviour b) || b.isActiveAndEnabled)
                {
                    handler.OnSubmit(new BaseEventData(this));
                }
            }
        }

        internal static void Clear() => enabledSystems.Clear();
    }
}
