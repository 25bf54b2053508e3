// Stand-in for the Unity engine, written for this project (not the real engine): the UI components
// the scripts use. Nothing is drawn; values, events, toggle groups and drags behave.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        static Material defaultMaterial;
        Material ownMaterial;

        public Color color = Color.white;
        public bool raycastTarget = true;

        public static Material defaultGraphicMaterial => defaultMaterial ??= new Material { name = "Default UI Material" };

        public Material material
        {
            get => ownMaterial ?? defaultGraphicMaterial;
            set => ownMaterial = value;
        }
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        Sprite overrideImage;
        float fill = 1f;

        public Sprite sprite;

        // Shown instead of sprite while set; reads back as sprite when not set.
        public Sprite overrideSprite
        {
            get => overrideImage != null ? overrideImage : sprite;
            set => overrideImage = value;
        }

        public float fillAmount
        {
            get => fill;
            set => fill = value < 0 ? 0 : value > 1 ? 1 : value;
        }
    }

    public class RawImage : Graphic
    {
        public Texture texture;
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;

        internal bool Usable => interactable && isActiveAndEnabled;
    }

    public class Button : Selectable, ISubmitHandler, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        // A click or Enter on the selected button: onClick, when active and interactable.
        public void OnPointerClick(PointerEventData eventData)
        {
            if (Usable)
            {
                onClick.Invoke();
            }
        }

        public void OnSubmit(BaseEventData eventData)
        {
            if (Usable)
            {
                onClick.Invoke();
            }
        }
    }

    public class Toggle : Selectable, ISubmitHandler, IPointerClickHandler
    {
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        bool on;
        ToggleGroup toggleGroup;

        public ToggleEvent onValueChanged = new ToggleEvent();

        // Setting a new value fires onValueChanged. Turned on inside an active group, the others
        // in the group go off first (firing theirs); the last one on in a group that does not
        // allow switching off stays on.
        public bool isOn
        {
            get => on;
            set
            {
                if (on == value)
                {
                    return;
                }
                if (!value && InGroup && !toggleGroup.allowSwitchOff && !toggleGroup.AnyOtherOn(this))
                {
                    return;
                }
                on = value;
                if (value && InGroup)
                {
                    toggleGroup.TurnOthersOff(this);
                }
                onValueChanged.Invoke(value);
            }
        }

        // Joining a group while on turns the group's other toggles off.
        public ToggleGroup group
        {
            get => toggleGroup;
            set
            {
                toggleGroup = value;
                if (on && InGroup)
                {
                    toggleGroup.TurnOthersOff(this);
                }
            }
        }

        internal bool InGroup => toggleGroup != null && toggleGroup.isActiveAndEnabled && isActiveAndEnabled;

        public void OnPointerClick(PointerEventData eventData)
        {
            if (Usable)
            {
                isOn = !isOn;
            }
        }

        public void OnSubmit(BaseEventData eventData)
        {
            if (Usable)
            {
                isOn = !isOn;
            }
        }
    }

    // Members are the active toggles whose group is this one.
    public class ToggleGroup : MonoBehaviour
    {
        public bool allowSwitchOff;

        internal bool AnyOtherOn(Toggle toggle)
        {
            foreach (Toggle t in Members())
            {
                if (t != toggle && t.isOn)
                {
                    return true;
                }
            }
            return false;
        }

        internal void TurnOthersOff(Toggle toggle)
        {
            foreach (Toggle t in Members())
            {
                if (t != toggle && t.isOn)
                {
                    t.isOn = false;
                }
            }
        }

        System.Collections.Generic.List<Toggle> Members()
        {
            System.Collections.Generic.List<Toggle> members = new System.Collections.Generic.List<Toggle>();
            foreach (GameObject go in Runtime.SceneObjects())
            {
                foreach (Component c in go.components)
                {
                    if (c is Toggle t && t.group == this && t.isActiveAndEnabled)
                    {
                        members.Add(t);
                    }
                }
            }
            return members;
        }
    }

    public class InputField : Selectable
    {
        public string text = "";
    }

    // value is kept within [minValue, maxValue], also when the bounds change.
    public class Slider : Selectable
    {
        float min;
        float max = 1f;
        float current;

        public float minValue
        {
            get => min;
            set
            {
                min = value;
                this.value = current;
            }
        }

        public float maxValue
        {
            get => max;
            set
            {
                max = value;
                this.value = current;
            }
        }

        public float value
        {
            get => current;
            set => current = value < min ? min : value > max ? max : value;
        }
    }

    // A drag moves content by the pointer's delta; ending a drag does nothing here.
    public class ScrollRect : MonoBehaviour, IDragHandler, IEndDragHandler
    {
        public RectTransform content;

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (content != null)
            {
                SetContentAnchoredPosition(content.anchoredPosition + eventData.delta);
            }
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
        }

        protected virtual void SetContentAnchoredPosition(Vector2 position) => content.anchoredPosition = position;
    }
}
