// Stand-in for TextMeshPro's dropdown (TMPro.TMP_Dropdown): its options, the chosen value (clamped to the
// options) and the real onValueChanged event; the caption shows the chosen option's text.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    public partial class TMP_Dropdown : Selectable
    {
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
