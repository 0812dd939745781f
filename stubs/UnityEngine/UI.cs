// Stand-in for Unity's UI (UnityEngine.UI), UnityEngine.Events and UnityEngine.EventSystems:
// components that hold their state, and events that call their listeners.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveListener(UnityAction call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
    }
    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void RemoveListener(UnityAction<T0> call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public void Invoke(T0 arg0) { foreach (var l in listeners.ToArray()) l(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData { }
    public class PointerEventData : BaseEventData
    {
        public Vector2 position, delta;
        public GameObject pointerPress;
    }
    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    public class Graphic : UIBehaviour
    {
        public Color color = Color.white;
        public Material material;
        public bool raycastTarget = true;
        public RectTransform rectTransform { get { return gameObject.AddComponent<RectTransform>(); } }
        /// <summary>
        /// Empty in this stub; Unity resizes the RectTransform to the pixel size of the sprite or
        /// texture.
        /// </summary>
        public void SetNativeSize() { }
        /// <summary>
        /// Sets the alpha of color at once, while Unity fades the CanvasRenderer's alpha over the
        /// duration and leaves color unchanged.
        /// </summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { color.a = alpha; }
    }
    public class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        string value = "";
        public virtual string text { get { return value; } set { this.value = value ?? ""; } }
        public int fontSize = 14;
        public bool supportRichText = true;
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public Sprite sprite;
        public Sprite overrideSprite;
        public Type type;
        public float fillAmount = 1f;
    }
    public class RawImage : MaskableGraphic { public Texture texture; }

    public class Selectable : UIBehaviour
    {
        public bool interactable = true;
        public Graphic targetGraphic;
        public Image image { get { return targetGraphic as Image ?? GetComponent<Image>(); } set { targetGraphic = value; } }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        /// <summary>A tap: calls the listeners when the button is active and interactable.</summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && interactable) onClick.Invoke();
        }
        internal override Component CloneFor(GameObject newOwner)
        {
            var copy = (Button)base.CloneFor(newOwner);
            copy.onClick = new ButtonClickedEvent();
            return copy;
        }
    }

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string> { }
        string value = "";
        public OnChangeEvent onValueChanged = new OnChangeEvent();
        public OnChangeEvent onEndEdit = new OnChangeEvent();
        public Text textComponent;
        public int characterLimit;
        public string text
        {
            get { return value; }
            // characterLimit is not applied here, unlike Unity, which cuts the text to that length
            // when the limit is above zero.
            set { var v = value ?? ""; if (v == this.value) return; this.value = v; onValueChanged.Invoke(v); }
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        public class ToggleEvent : UnityEvent<bool> { }
        bool on;
        ToggleGroup toggleGroup;
        public ToggleEvent onValueChanged = new ToggleEvent();
        public ToggleGroup group
        {
            get { return toggleGroup; }
            set { toggleGroup?.Unregister(this); toggleGroup = value; toggleGroup?.Register(this); }
        }
        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value) return;
                if (!value && toggleGroup != null && !toggleGroup.allowSwitchOff && toggleGroup.IsOnlyOn(this)) return;
                on = value;
                if (on) toggleGroup?.TurnOthersOff(this);
                onValueChanged.Invoke(on);
            }
        }
        public void OnPointerClick(PointerEventData eventData) { if (isActiveAndEnabled && interactable) isOn = !isOn; }
    }

    public class ToggleGroup : UIBehaviour
    {
        readonly List<Toggle> toggles = new List<Toggle>();
        public bool allowSwitchOff;
        internal void Register(Toggle t) { if (!toggles.Contains(t)) toggles.Add(t); if (t.isOn) TurnOthersOff(t); }
        internal void Unregister(Toggle t) { toggles.Remove(t); }
        internal bool IsOnlyOn(Toggle t) { return toggles.TrueForAll(o => o == t || !o.isOn); }
        internal void TurnOthersOff(Toggle t)
        {
            foreach (var o in toggles.ToArray()) if (o != t && o.isOn) o.isOn = false;
        }
        public bool AnyTogglesOn() { return toggles.Exists(t => t.isOn); }
    }

    public class ScrollRect : UIBehaviour
    {
        public RectTransform content;
        /// <summary>
        /// Plain fields here: setting them moves no content and they do not track each other, while
        /// in Unity they are properties that scroll the content.
        /// </summary>
        public Vector2 normalizedPosition;
        public float verticalNormalizedPosition, horizontalNormalizedPosition;
    }
    /// <summary>
    /// value is a plain field: it is not clamped to minValue and maxValue and calls no listener,
    /// unlike Unity's Slider.
    /// </summary>
    public class Slider : Selectable { public float value, minValue, maxValue = 1; }
    public class CanvasGroup : Behaviour { public float alpha = 1; public bool interactable = true, blocksRaycasts = true; }
}
