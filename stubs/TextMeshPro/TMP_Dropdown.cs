// Stand-in for TextMeshPro's dropdown (TMPro.TMP_Dropdown): its options, the chosen value (clamped to the
// options) and the real onValueChanged event; the caption shows the chosen option's text. A click opens the list
// ("Dropdown List", an "Item N: text" toggle an option), a click on an item chooses it and closes the list.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TMPro
{
    public partial class TMP_Dropdown : Selectable, IPointerClickHandler
    {
        GameObject list;
        public virtual void OnPointerClick(PointerEventData e)
        {
            if (e.button != PointerEventData.InputButton.Left || !IsActive() || !IsInteractable()) return;
            if (list == null) Show(); else Hide();
        }
        public void Show()
        {
            // TextMeshPro's dropdown clones its Template and adds a blocker that closes the list
            // on an outside click; this stub does neither.
            list = new GameObject("Dropdown List", typeof(RectTransform));
            list.transform.SetParent(transform, false);
            for (int i = 0; i < options.Count; i++)
            {
                var item = new GameObject("Item " + i + ": " + options[i].text, typeof(RectTransform));
                item.transform.SetParent(list.transform, false);
                var toggle = item.AddComponent<Toggle>();
                toggle.SetIsOnWithoutNotify(i == m_Value);
                int chosen = i;
                toggle.onValueChanged.AddListener(_ => { value = chosen; Hide(); });
            }
        }
        public void Hide()
        {
            if (list != null) Destroy(list);
            list = null;
        }
        [Serializable] public class OptionData
        {
            public string text = "";
            public Sprite image;
        }
        [Serializable] public class DropdownEvent : UnityEvent<int> { }
        [SerializeField] int m_Value;
        public TMP_Text captionText;
        public List<OptionData> options = new List<OptionData>();
        public DropdownEvent onValueChanged = new DropdownEvent();
        public int value { get => m_Value; set => Set(value, true); }
        public void SetValueWithoutNotify(int v) => Set(v, false);
        public void RefreshShownValue()
        {
            if (captionText != null) captionText.text = m_Value >= 0 && m_Value < options.Count ? options[m_Value].text : "";
        }
        void Set(int v, bool notify)
        {
            if (Application.isPlaying) v = Mathf.Clamp(v, 0, Math.Max(0, options.Count - 1));
            if (m_Value == v) return;
            m_Value = v;
            RefreshShownValue();
            if (notify) onValueChanged.Invoke(v);
        }
    }
}
