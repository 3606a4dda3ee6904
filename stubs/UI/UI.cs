// Stand-in for Unity UI (UnityEngine.UI): canvases, graphics that hold their colour and alpha (CrossFadeAlpha
// fades the CanvasRenderer's alpha over time), images, texts, and the Selectable controls raising their real events.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.StandIn;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public partial class Canvas : Behaviour
    {
        public RenderMode renderMode;
        public Camera worldCamera;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public bool overrideSorting;
        public float scaleFactor = 1;
        public float planeDistance = 100;
        public Canvas rootCanvas { get { Canvas c = this; for (var t = transform.parent; t != null; t = t.parent) { var p = t.GetComponent<Canvas>(); if (p != null) c = p; } return c; } }
        public bool isRootCanvas => rootCanvas == this;
        public static void ForceUpdateCanvases() { }
    }

    public partial class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
        public bool interactable = true;
        public bool blocksRaycasts = true;
        public bool ignoreParentGroups;
    }

    public partial class CanvasRenderer : Component
    {
        [NonSerialized] float alphaValue = 1f;
        public Color color { get; set; } = Color.white;
        public bool cull { get; set; }
        public void SetAlpha(float a) => alphaValue = a;
        public float GetAlpha() => alphaValue;
        public void SetColor(Color c) => color = c;
        public Color GetColor() => color;
        public void Clear() { }
    }

    public static partial class RectTransformUtility
    {
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint) => rect.Contains(screenPoint);
        /// <summary>
        /// With a camera, the point becomes a world point through ScreenToWorldPoint at depth zero;
        /// Unity casts a ray from the camera onto the rect's plane.
        /// </summary>
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam) => rect.Contains(cam == null ? (Vector3)screenPoint : cam.ScreenToWorldPoint(screenPoint));
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = rect.InverseTransformPoint(cam == null ? (Vector3)screenPoint : cam.ScreenToWorldPoint(screenPoint));
            // Always true here; Unity returns false when the camera ray misses the rect's plane.
            return true;
        }
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = cam == null ? (Vector3)screenPoint : cam.ScreenToWorldPoint(screenPoint);
            return true;
        }
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) => cam == null ? (Vector2)worldPoint : (Vector2)cam.WorldToScreenPoint(worldPoint);
    }
}

namespace UnityEngine.EventSystems
{
    public abstract partial class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() => isActiveAndEnabled;
        public bool IsDestroyed() => this == null;
    }
}

namespace UnityEngine.UI
{
    public abstract partial class Graphic : UIBehaviour, INativeLifecycle
    {
        [SerializeField] Color m_Color = Color.white;
        public bool raycastTarget = true;
        [NonSerialized] float fadeFrom, fadeTo, fadeStart, fadeDuration = -1;
        [NonSerialized] bool fadeUnscaled;
        public virtual Color color { get => m_Color; set => m_Color = value; }
        /// <summary>
        /// Null until set here; Unity returns a default material then, and its materialForRendering
        /// applies material modifiers.
        /// </summary>
        public virtual Material material { get; set; }
        public Material materialForRendering => material;
        public virtual Texture mainTexture => null;
        public CanvasRenderer canvasRenderer => GetComponent<CanvasRenderer>() ?? (CanvasRenderer)gameObject.AddComponent(typeof(CanvasRenderer));
        public RectTransform rectTransform => transform as RectTransform;
        public Canvas canvas => GetComponentInParent<Canvas>();
        public int depth => transform.GetSiblingIndex();
        /// <summary>
        /// These and SetNativeSize do nothing here; Unity marks the graphic for rebuild.
        /// </summary>
        public void SetAllDirty() { }
        public void SetVerticesDirty() { }
        public void SetMaterialDirty() { }
        public void SetLayoutDirty() { }
        public virtual void SetNativeSize() { }
        /// <summary>
        /// The point and camera are ignored; Unity also checks raycast filters, such as canvas
        /// groups, on the parents.
        /// </summary>
        public virtual bool Raycast(Vector2 sp, Camera eventCamera) => raycastTarget && isActiveAndEnabled;
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            fadeFrom = canvasRenderer.GetAlpha(); fadeTo = alpha; fadeUnscaled = ignoreTimeScale;
            fadeStart = ignoreTimeScale ? Time.unscaledTime : Time.time; fadeDuration = duration;
            if (duration <= 0) { canvasRenderer.SetAlpha(alpha); fadeDuration = -1; }
            else if (!fading.Contains(this)) fading.Add(this);
        }
        public void CrossFadeColor(Color target, float duration, bool ignoreTimeScale, bool useAlpha)
        {
            // The colour is set at once and useRGB is ignored; Unity tweens the colour over the
            // duration.
            canvasRenderer.SetColor(target);
            if (useAlpha) CrossFadeAlpha(target.a, duration, ignoreTimeScale);
        }
        public void CrossFadeColor(Color target, float duration, bool ignoreTimeScale, bool useAlpha, bool useRGB) => CrossFadeColor(target, duration, ignoreTimeScale, useAlpha);
        public void OnNativeEnable() { }
        public void OnNativeDisable() { }
        public void OnNativeUpdate() => StepFade();
        internal void StepFade()
        {
            if (fadeDuration < 0) return;
            var now = fadeUnscaled ? Time.unscaledTime : Time.time;
            var t = now >= fadeStart + fadeDuration - 1e-5f ? 1f : Mathf.Clamp01((now - fadeStart) / fadeDuration);
            canvasRenderer.SetAlpha(Mathf.Lerp(fadeFrom, fadeTo, t));
            if (t >= 1) fadeDuration = -1;
        }
        // Fades step at each frame's start, before the game's scripts run, whatever Update a subclass has.
        static readonly List<Graphic> fading = new List<Graphic>();
        static Graphic() { Engine.FrameStart += () => { foreach (var g in fading.ToArray()) { if (g == null || g.fadeDuration < 0) fading.Remove(g); else if (g.isActiveAndEnabled) g.StepFade(); } }; }
    }

    public abstract partial class MaskableGraphic : Graphic
    {
        public bool maskable = true;
        public bool isMaskingGraphic;
    }

    public partial class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
        public enum OriginHorizontal { Left, Right }
        public enum OriginVertical { Bottom, Top }
        public enum Origin360 { Bottom, Right, Top, Left }
        public Sprite sprite;
        public Sprite overrideSprite;
        public Type type;
        public FillMethod fillMethod = FillMethod.Radial360;
        public float fillAmount = 1f;
        public bool fillClockwise = true;
        public int fillOrigin;
        public bool preserveAspect;
        public bool useSpriteMesh;
        public float pixelsPerUnitMultiplier = 1;
        public float alphaHitTestMinimumThreshold;
        /// <summary>
        /// overrideSprite is ignored and no sprite gives null; Unity prefers overrideSprite and
        /// falls back to a white texture.
        /// </summary>
        public override Texture mainTexture => sprite?.texture;
    }

    public partial class RawImage : MaskableGraphic
    {
        public Texture texture;
        public Rect uvRect = new Rect(0, 0, 1, 1);
        public override Texture mainTexture => texture;
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum HorizontalWrapMode { Wrap, Overflow }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public enum VerticalWrapMode { Truncate, Overflow }

    public partial class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = "";
        public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
        public Font font;
        public int fontSize = 14;
        public FontStyle fontStyle;
        public TextAnchor alignment;
        public bool supportRichText = true;
        public bool resizeTextForBestFit;
        public HorizontalWrapMode horizontalOverflow;
        public VerticalWrapMode verticalOverflow;
        public float lineSpacing = 1;
        /// <summary>
        /// A guess of half the font size per character, so 10 characters at size 14 give 70, and
        /// one line's height; Unity measures the laid-out text.
        /// </summary>
        public float preferredWidth => text.Length * fontSize * 0.5f;
        public float preferredHeight => fontSize;
    }

    public partial class Selectable : UIBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler, ISelectHandler, IDeselectHandler, IMoveHandler
    {
        public enum Transition { None, ColorTint, SpriteSwap, Animation }
        [SerializeField] bool m_Interactable = true;
        public Graphic targetGraphic;
        public Transition transition = Transition.ColorTint;
        public ColorBlock colors = ColorBlock.defaultColorBlock;
        public SpriteState spriteState;
        public AnimationTriggers animationTriggers = new AnimationTriggers();
        public Navigation navigation = Navigation.defaultNavigation;
        public static List<Selectable> allSelectablesArray => new List<Selectable>(Object.FindObjectsOfType<Selectable>());
        public Image image { get => targetGraphic as Image; set => targetGraphic = value; }
        public bool interactable { get => m_Interactable; set => m_Interactable = value; }
        public virtual bool IsInteractable()
        {
            // Unity stops this walk at a group with ignoreParentGroups set; here every enabled
            // group up to the root counts.
            for (var t = transform; t != null; t = t.parent) { var g = t.GetComponent<CanvasGroup>(); if (g != null && g.enabled && !g.interactable) return false; }
            return m_Interactable;
        }
        public virtual void Select() { if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject); }
        /// <summary>
        /// No colour, sprite or animation transition runs on pointer events here, unlike Unity.
        /// </summary>
        public virtual void OnPointerEnter(PointerEventData e) { }
        public virtual void OnPointerExit(PointerEventData e) { }
        /// <summary>
        /// Any button selects here, even with navigation mode None; Unity selects only on the left
        /// button and not when navigation is None.
        /// </summary>
        public virtual void OnPointerDown(PointerEventData e) { if (IsInteractable() && EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject, e); }
        public virtual void OnPointerUp(PointerEventData e) { }
        public virtual void OnSelect(BaseEventData e) { }
        public virtual void OnDeselect(BaseEventData e) { }
        public virtual void OnMove(AxisEventData e)
        {
            Selectable next = e.moveDir switch { MoveDirection.Up => FindSelectableOnUp(), MoveDirection.Down => FindSelectableOnDown(), MoveDirection.Left => FindSelectableOnLeft(), MoveDirection.Right => FindSelectableOnRight(), _ => null };
            if (next != null) next.Select();
        }
        /// <summary>
        /// Only Explicit mode finds a neighbour; Unity searches by position in the other modes, so
        /// under the default Automatic mode OnMove does nothing here.
        /// </summary>
        public Selectable FindSelectableOnUp() => navigation.mode == Navigation.Mode.Explicit ? navigation.selectOnUp : null;
        public Selectable FindSelectableOnDown() => navigation.mode == Navigation.Mode.Explicit ? navigation.selectOnDown : null;
        public Selectable FindSelectableOnLeft() => navigation.mode == Navigation.Mode.Explicit ? navigation.selectOnLeft : null;
        public Selectable FindSelectableOnRight() => navigation.mode == Navigation.Mode.Explicit ? navigation.selectOnRight : null;
    }

    [Serializable]
    public partial struct ColorBlock
    {
        public Color normalColor, highlightedColor, pressedColor, selectedColor, disabledColor;
        public float colorMultiplier, fadeDuration;
        public static ColorBlock defaultColorBlock => new ColorBlock { normalColor = Color.white, highlightedColor = new Color(0.96f, 0.96f, 0.96f), pressedColor = new Color(0.78f, 0.78f, 0.78f), selectedColor = new Color(0.96f, 0.96f, 0.96f), disabledColor = new Color(0.78f, 0.78f, 0.78f, 0.5f), colorMultiplier = 1, fadeDuration = 0.1f };
    }
    [Serializable] public struct SpriteState { public Sprite highlightedSprite, pressedSprite, selectedSprite, disabledSprite; }
    [Serializable] public class AnimationTriggers { public string normalTrigger = "Normal", highlightedTrigger = "Highlighted", pressedTrigger = "Pressed", selectedTrigger = "Selected", disabledTrigger = "Disabled"; }
    [Serializable]
    public partial struct Navigation
    {
        public enum Mode { None = 0, Horizontal = 1, Vertical = 2, Automatic = 3, Explicit = 4 }
        public Mode mode;
        public bool wrapAround;
        public Selectable selectOnUp, selectOnDown, selectOnLeft, selectOnRight;
        public static Navigation defaultNavigation => new Navigation { mode = Mode.Automatic };
    }

    public partial class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get => m_OnClick; set => m_OnClick = value; }
        void Press() { if (IsActive() && IsInteractable()) m_OnClick.Invoke(); }
        public virtual void OnPointerClick(PointerEventData e) { if (e.button == PointerEventData.InputButton.Left) Press(); }
        public virtual void OnSubmit(BaseEventData e) => Press();
    }

    public partial class Toggle : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public enum ToggleTransition { None, Fade }
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
        [SerializeField] bool m_IsOn;
        [SerializeField] ToggleGroup m_Group;
        public Graphic graphic;
        public ToggleTransition toggleTransition = ToggleTransition.Fade;
        public ToggleEvent onValueChanged = new ToggleEvent();
        public ToggleGroup group { get => m_Group; set { m_Group = value; value?.Register(this); } }
        public bool isOn { get => m_IsOn; set => Set(value, true); }
        public void SetIsOnWithoutNotify(bool value) => Set(value, false);
        void Set(bool value, bool notify)
        {
            if (m_IsOn == value) return;
            m_IsOn = value;
            // allowSwitchOff is not checked and graphic is not faded; Unity keeps a group's last
            // toggle on unless switching off is allowed.
            if (value && m_Group != null) m_Group.NotifyToggleOn(this, notify);
            if (notify) onValueChanged.Invoke(value);
        }
        public virtual void OnPointerClick(PointerEventData e) { if (e.button == PointerEventData.InputButton.Left && IsActive() && IsInteractable()) isOn = !isOn; }
        public virtual void OnSubmit(BaseEventData e) { if (IsActive() && IsInteractable()) isOn = !isOn; }
    }

    public partial class ToggleGroup : UIBehaviour
    {
        public bool allowSwitchOff;
        [NonSerialized] readonly List<Toggle> toggles = new List<Toggle>();
        internal void Register(Toggle t) { if (!toggles.Contains(t)) toggles.Add(t); }
        internal void NotifyToggleOn(Toggle on, bool notify) { foreach (var t in toggles) if (t != on) { if (notify) t.isOn = false; else t.SetIsOnWithoutNotify(false); } }
        public bool AnyTogglesOn() => toggles.Exists(t => t.isOn);
        public IEnumerable<Toggle> ActiveToggles() => toggles.FindAll(t => t.isOn);
        public void SetAllTogglesOff(bool sendCallback = true) { foreach (var t in toggles) if (sendCallback) t.isOn = false; else t.SetIsOnWithoutNotify(false); }
        public void RegisterToggle(Toggle t) => Register(t);
        public void UnregisterToggle(Toggle t) => toggles.Remove(t);
    }

    public partial class Slider : Selectable, IDragHandler
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        [SerializeField] float m_MinValue, m_MaxValue = 1, m_Value;
        [SerializeField] bool m_WholeNumbers;
        public RectTransform fillRect, handleRect;
        public Direction direction;
        public SliderEvent onValueChanged = new SliderEvent();
        public float minValue { get => m_MinValue; set { m_MinValue = value; Set(m_Value, true); } }
        public float maxValue { get => m_MaxValue; set { m_MaxValue = value; Set(m_Value, true); } }
        public bool wholeNumbers { get => m_WholeNumbers; set { m_WholeNumbers = value; Set(m_Value, true); } }
        public virtual float value { get => m_WholeNumbers ? Mathf.Round(m_Value) : m_Value; set => Set(value, true); }
        public float normalizedValue { get => Mathf.Approximately(m_MinValue, m_MaxValue) ? 0 : Mathf.InverseLerp(m_MinValue, m_MaxValue, value); set => this.value = Mathf.Lerp(m_MinValue, m_MaxValue, value); }
        public void SetValueWithoutNotify(float v) => Set(v, false);
        void Set(float v, bool notify)
        {
            v = Mathf.Clamp(v, Math.Min(m_MinValue, m_MaxValue), Math.Max(m_MinValue, m_MaxValue));
            if (m_WholeNumbers) v = Mathf.Round(v);
            if (m_Value == v) return;
            m_Value = v;
            UpdateVisuals();
            if (notify) onValueChanged.Invoke(v);
        }
        bool Horizontal => direction == Direction.LeftToRight || direction == Direction.RightToLeft;
        bool Reversed => direction == Direction.RightToLeft || direction == Direction.TopToBottom;
        /// <summary>The rect the pointer is measured in: the handle's slide area, else the fill's area.</summary>
        RectTransform ClickRect => (handleRect != null ? handleRect.parent : fillRect != null ? fillRect.parent : null) as RectTransform;
        Vector2 offset;
        /// <summary>The handle stands along its slide area at the value.</summary>
        void UpdateVisuals()
        {
            // Only the handle's localPosition moves and fillRect is left unchanged; Unity sets
            // both through their anchors.
            if (handleRect == null || !(handleRect.parent is RectTransform area)) return;
            var n = Reversed ? 1 - normalizedValue : normalizedValue;
            var p = handleRect.localPosition;
            if (Horizontal) p.x = Mathf.Lerp(area.rect.xMin, area.rect.xMax, n); else p.y = Mathf.Lerp(area.rect.yMin, area.rect.yMax, n);
            handleRect.localPosition = p;
        }
        /// <summary>Pressed on the handle, the value keeps the pointer's offset from it; pressed elsewhere in the area, it jumps there.</summary>
        public override void OnPointerDown(PointerEventData e)
        {
            if (!IsInteractable() || e.button != PointerEventData.InputButton.Left) return;
            base.OnPointerDown(e);
            offset = Vector2.zero;
            if (handleRect != null && handleRect.Contains(e.position)) offset = e.position - (Vector2)handleRect.position;
            else UpdateDrag(e);
        }
        /// <summary>
        /// Unity's Slider also turns off the drag threshold when a potential drag starts; this stub
        /// does not.
        /// </summary>
        public virtual void OnDrag(PointerEventData e) { if (IsInteractable() && e.button == PointerEventData.InputButton.Left) UpdateDrag(e); }
        void UpdateDrag(PointerEventData e)
        {
            var area = ClickRect;
            if (area == null) return;
            var local = area.InverseTransformPoint(e.position - offset);
            var n = Horizontal ? Mathf.InverseLerp(area.rect.xMin, area.rect.xMax, local.x) : Mathf.InverseLerp(area.rect.yMin, area.rect.yMax, local.y);
            normalizedValue = Reversed ? 1 - n : n;
        }
    }
}

namespace UnityEngine.UI
{
    public partial class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public enum ScreenMatchMode { MatchWidthOrHeight, Expand, Shrink }
        /// <summary>
        /// Fields only: no scale factor is computed or given to a canvas, unlike Unity.
        /// </summary>
        public ScaleMode uiScaleMode;
        public ScreenMatchMode screenMatchMode;
        public Vector2 referenceResolution = new Vector2(800, 600);
        public float matchWidthOrHeight;
        public float scaleFactor = 1;
        public float referencePixelsPerUnit = 100;
    }
    public partial class GraphicRaycaster : BaseRaycaster
    {
        public bool ignoreReversedGraphics = true;
        /// <summary>
        /// RaycastAll clears results and hits graphics on any canvas; Unity's GraphicRaycaster
        /// appends only its own canvas's hits.
        /// </summary>
        public void Raycast(PointerEventData data, System.Collections.Generic.List<RaycastResult> results) => EventSystem.current?.RaycastAll(data, results);
    }
}
