// Stand-in for UnityEngine.EventSystems: the EventSystem sends pointer events (enter, exit, down, up, click) to
// the object under the pointer, bubbling to the nearest handler, and tracks the selected object; an EventTrigger
// calls the callbacks that the scene gives it for the pointer's coming and going.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using UnityEngine.StandIn;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerMoveHandler : IEventSystemHandler { void OnPointerMove(PointerEventData eventData); }
    public interface IInitializePotentialDragHandler : IEventSystemHandler { void OnInitializePotentialDrag(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }
    public interface IScrollHandler : IEventSystemHandler { void OnScroll(PointerEventData eventData); }
    public interface IUpdateSelectedHandler : IEventSystemHandler { void OnUpdateSelected(BaseEventData eventData); }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }
    public interface IMoveHandler : IEventSystemHandler { void OnMove(AxisEventData eventData); }
    public interface ISubmitHandler : IEventSystemHandler { void OnSubmit(BaseEventData eventData); }
    public interface ICancelHandler : IEventSystemHandler { void OnCancel(BaseEventData eventData); }

    public enum MoveDirection { Left, Up, Right, Down, None }

    public partial class BaseEventData
    {
        /// <summary>
        /// The event system given is ignored, so currentInputModule is null and selectedObject goes
        /// through EventSystem.current; Unity reads both from the given system.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { currentInputModule = null; }
        public BaseInputModule currentInputModule { get; }
        public GameObject selectedObject { get => EventSystem.current?.currentSelectedGameObject; set => EventSystem.current?.SetSelectedGameObject(value); }
        public bool used { get; private set; }
        public void Use() => used = true;
        public void Reset() => used = false;
    }

    public partial class AxisEventData : BaseEventData
    {
        public AxisEventData(EventSystem es) : base(es) { }
        public Vector2 moveVector { get; set; }
        public MoveDirection moveDir { get; set; }
    }

    public partial struct RaycastResult
    {
        public GameObject gameObject;
        public BaseRaycaster module;
        public float distance;
        public int depth, sortingLayer, sortingOrder, index;
        public Vector3 worldPosition, worldNormal;
        public Vector2 screenPosition;
        public bool isValid => gameObject != null;
        public void Clear() => this = default;
    }

    public partial class PointerEventData : BaseEventData
    {
        public enum InputButton { Left, Right, Middle }
        public enum FramePressState { Pressed, Released, PressedAndReleased, NotChanged }
        public PointerEventData(EventSystem es) : base(es) { }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public Vector2 scrollDelta { get; set; }
        public InputButton button { get; set; }
        public int pointerId { get; set; } = -1;
        public int clickCount { get; set; }
        public float clickTime { get; set; }
        public bool dragging { get; set; }
        public bool eligibleForClick { get; set; }
        public bool useDragThreshold { get; set; } = true;
        public GameObject pointerEnter { get; set; }
        public GameObject pointerPress { get; set; }
        public GameObject rawPointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public GameObject pointerClick { get; set; }
        public GameObject lastPress { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }
        public RaycastResult pointerPressRaycast { get; set; }
        public List<GameObject> hovered = new List<GameObject>();
        /// <summary>
        /// Both cameras are null here; Unity gives the event camera of the raycaster behind the
        /// enter or press hit.
        /// </summary>
        public Camera enterEventCamera => null;
        public Camera pressEventCamera => null;
        public bool IsPointerMoving() => delta.sqrMagnitude > 0;
    }

    public enum EventTriggerType { PointerEnter = 0, PointerExit = 1 }

    /// <summary>The scene's event trigger: each entry's callback runs on the pointer event it names.</summary>
    public partial class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        [Serializable] public partial class TriggerEvent : Events.UnityEvent<BaseEventData> { }
        [Serializable] public partial class Entry { public EventTriggerType eventID; public TriggerEvent callback = new TriggerEvent(); }
        public List<Entry> triggers = new List<Entry>();
        void Execute(EventTriggerType id, BaseEventData e) { foreach (var t in triggers) if (t.eventID == id) t.callback.Invoke(e); }
        public virtual void OnPointerEnter(PointerEventData e) => Execute(EventTriggerType.PointerEnter, e);
        public virtual void OnPointerExit(PointerEventData e) => Execute(EventTriggerType.PointerExit, e);
    }

    public abstract partial class BaseInputModule : UIBehaviour { }
    public partial class StandaloneInputModule : BaseInputModule { }
    public abstract partial class BaseRaycaster : UIBehaviour { }
    public partial class PhysicsRaycaster : BaseRaycaster { }
    public partial class Physics2DRaycaster : PhysicsRaycaster { }

    public static partial class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);
        public static EventFunction<IPointerEnterHandler> pointerEnterHandler => (h, e) => h.OnPointerEnter((PointerEventData)e);
        public static EventFunction<IPointerExitHandler> pointerExitHandler => (h, e) => h.OnPointerExit((PointerEventData)e);
        public static EventFunction<IPointerDownHandler> pointerDownHandler => (h, e) => h.OnPointerDown((PointerEventData)e);
        public static EventFunction<IPointerUpHandler> pointerUpHandler => (h, e) => h.OnPointerUp((PointerEventData)e);
        public static EventFunction<IPointerClickHandler> pointerClickHandler => (h, e) => h.OnPointerClick((PointerEventData)e);
        public static EventFunction<IBeginDragHandler> beginDragHandler => (h, e) => h.OnBeginDrag((PointerEventData)e);
        public static EventFunction<IDragHandler> dragHandler => (h, e) => h.OnDrag((PointerEventData)e);
        public static EventFunction<IEndDragHandler> endDragHandler => (h, e) => h.OnEndDrag((PointerEventData)e);
        public static EventFunction<IDropHandler> dropHandler => (h, e) => h.OnDrop((PointerEventData)e);
        public static EventFunction<IScrollHandler> scrollHandler => (h, e) => h.OnScroll((PointerEventData)e);
        public static EventFunction<ISelectHandler> selectHandler => (h, e) => h.OnSelect(e);
        public static EventFunction<IDeselectHandler> deselectHandler => (h, e) => h.OnDeselect(e);
        public static EventFunction<ISubmitHandler> submitHandler => (h, e) => h.OnSubmit(e);
        public static EventFunction<ICancelHandler> cancelHandler => (h, e) => h.OnCancel(e);
        public static EventFunction<IMoveHandler> moveHandler => (h, e) => h.OnMove((AxisEventData)e);

        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            if (target == null || !target.activeInHierarchy) return false;
            var handlers = target.GetComponents<T>().Where(h => !(h is Behaviour b) || b.isActiveAndEnabled).ToList();
            foreach (var h in handlers)
            {
                try { functor(h, eventData); } catch (Exception ex) { Debug.LogException(ex); }
            }
            return handlers.Count > 0;
        }
        public static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
        {
            for (var t = root?.transform; t != null; t = t.parent)
                if (CanHandleEvent<T>(t.gameObject)) return t.gameObject;
            return null;
        }
        public static bool CanHandleEvent<T>(GameObject go) where T : IEventSystemHandler => go.GetComponents<T>().Any(h => !(h is Behaviour b) || b.isActiveAndEnabled);
        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
        {
            var h = GetEventHandler<T>(root);
            if (h != null) Execute(h, eventData, callbackFunction);
            return h;
        }
    }

    public partial class EventSystem : UIBehaviour
    {
        static readonly List<EventSystem> systems = new List<EventSystem>();
        public static EventSystem current { get => systems.FirstOrDefault(s => s != null && s.isActiveAndEnabled) ?? systems.FirstOrDefault(s => s != null); set { if (value != null) { systems.Remove(value); systems.Insert(0, value); } } }
        public GameObject firstSelectedGameObject;
        public bool sendNavigationEvents = true;
        public int pixelDragThreshold = 10;
        [NonSerialized] GameObject selected;
        public GameObject currentSelectedGameObject => selected;
        public bool alreadySelecting { get; private set; }
        public BaseInputModule currentInputModule => GetComponent<BaseInputModule>();
        /// <summary>
        /// Always true here; in Unity it follows whether the application has focus.
        /// </summary>
        public bool isFocused => true;

        protected virtual void OnEnable() { systems.RemoveAll(s => s == null); if (!systems.Contains(this)) systems.Add(this); }
        protected virtual void OnDisable() => systems.Remove(this);
        protected virtual void Start() { if (firstSelectedGameObject != null && selected == null) SetSelectedGameObject(firstSelectedGameObject); }

        public void SetSelectedGameObject(GameObject go) => SetSelectedGameObject(go, new BaseEventData(this));
        public void SetSelectedGameObject(GameObject go, BaseEventData data)
        {
            // A nested call while already selecting returns silently here; Unity also logs an
            // error for it.
            if (alreadySelecting || go == selected) return;
            alreadySelecting = true;
            var old = selected;
            if (old != null) ExecuteEvents.Execute(old, data, ExecuteEvents.deselectHandler);
            selected = go;
            if (go != null) ExecuteEvents.Execute(go, data, ExecuteEvents.selectHandler);
            alreadySelecting = false;
        }

        /// <summary>The object the pointer is over, as the start last put it (by path or hit test).</summary>
        public static GameObject PointerTarget;
        public bool IsPointerOverGameObject() => IsPointerOverGameObject(-1);
        /// <summary>
        /// The pointer id is ignored in favour of HitUI's hit test; Unity asks the current input
        /// module about that pointer.
        /// </summary>
        public bool IsPointerOverGameObject(int pointerId) => HitUI() != null;

        internal static GameObject HitUI()
        {
            if (PointerTarget != null && PointerTarget.activeInHierarchy) return PointerTarget.GetComponentInParent<Graphic>() != null || PointerTarget.GetComponent<RectTransform>() != null ? PointerTarget : null;
            var p = InputState.Current.mousePosition;
            return Object.FindObjectsOfType<Graphic>().Where(g => g.raycastTarget && g.rectTransform != null && g.rectTransform.Contains(p) && g.canvas != null && Visible(g))
                .Select(g => g.gameObject).LastOrDefault();
        }
        static bool Visible(Graphic g)
        {
            for (var t = g.transform; t != null; t = t.parent) { var cg = t.GetComponent<CanvasGroup>(); if (cg != null && cg.enabled && !cg.blocksRaycasts) return false; }
            return true;
        }

        public void RaycastAll(PointerEventData data, List<RaycastResult> results)
        {
            // At most one result, with only the object and screen position set; Unity runs every
            // active raycaster and sorts all their hits.
            results.Clear();
            var hit = HitUI();
            if (hit != null) results.Add(new RaycastResult { gameObject = hit, screenPosition = data.position });
        }
    }
}

namespace UnityEngine.StandIn
{
    using UnityEngine.EventSystems;

    /// <summary>The pointer's side of the EventSystem: the start calls these when the mouse moves or clicks.</summary>
    public static partial class Pointer
    {
        static GameObject entered, pressed, dragged;
        static bool dragging;
        static Vector2 pressedAt;
        static PointerEventData Data(int button) => new PointerEventData(EventSystem.current)
        {
            position = InputState.Current.mousePosition,
            button = (PointerEventData.InputButton)button,
            pointerEnter = entered,
            pointerPress = pressed,
            pointerCurrentRaycast = new RaycastResult { gameObject = EventSystem.HitUI() },
        };

        public static void Moved()
        {
            // While a button is held on a draggable object, moving past the drag threshold begins the drag; each move drags it.
            if (dragged != null)
            {
                var drag = Data(0);
                drag.pressPosition = pressedAt;
                drag.pointerDrag = dragged;
                if (!dragging && (drag.position - pressedAt).magnitude >= (EventSystem.current?.pixelDragThreshold ?? 10))
                {
                    dragging = true;
                    ExecuteEvents.Execute(dragged, drag, ExecuteEvents.beginDragHandler);
                }
                if (dragging) ExecuteEvents.Execute(dragged, drag, ExecuteEvents.dragHandler);
            }
            var target = EventSystem.HitUI();
            if (target == entered) return;
            var data = Data(0);
            // Exit and enter go to every ancestor of the old and new objects, shared ancestors
            // included; Unity's input module stops both walks at the common ancestor.
            for (var t = entered?.transform; t != null; t = t.parent) ExecuteEvents.Execute(t.gameObject, data, ExecuteEvents.pointerExitHandler);
            entered = target;
            data.pointerEnter = target;
            for (var t = entered?.transform; t != null; t = t.parent) ExecuteEvents.Execute(t.gameObject, data, ExecuteEvents.pointerEnterHandler);
        }

        public static void Down(int button)
        {
            Moved();
            var target = EventSystem.HitUI();
            var data = Data(button);
            pressed = ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerDownHandler) ?? ExecuteEvents.GetEventHandler<IPointerClickHandler>(target);
            // Unity deselects whenever the select handler under the pointer is not the selected
            // object; here selection is cleared only when nothing is hit.
            if (pressed == null && EventSystem.current != null && target == null) EventSystem.current.SetSelectedGameObject(null);
            // Only the left button drags and no initialize-potential-drag event is sent; Unity's
            // input module does both for each mouse button.
            dragged = button == 0 ? ExecuteEvents.GetEventHandler<IDragHandler>(target) : null;
            dragging = false;
            pressedAt = data.position;
        }

        public static void Up(int button)
        {
            var target = EventSystem.HitUI();
            var data = Data(button);
            data.pointerPress = pressed;
            if (pressed != null) ExecuteEvents.Execute(pressed, data, ExecuteEvents.pointerUpHandler);
            var clickHandler = ExecuteEvents.GetEventHandler<IPointerClickHandler>(target);
            // Always 1 here; Unity counts repeated clicks that come close together.
            if (pressed != null && clickHandler == pressed) { data.clickCount = 1; ExecuteEvents.Execute(clickHandler, data, ExecuteEvents.pointerClickHandler); }
            pressed = null;
            // No drop event is sent; Unity sends one to the object under the pointer before end
            // drag.
            if (dragging) { data.pointerDrag = dragged; ExecuteEvents.Execute(dragged, data, ExecuteEvents.endDragHandler); }
            dragged = null;
            dragging = false;
        }

        public static void Reset() { entered = pressed = dragged = null; dragging = false; EventSystem.PointerTarget = null; }
    }
}
