// Stand-in of the Unity engine (no Unity here): the UI components. Nothing is drawn; they keep the
// state the code sets, and their events are raised by whoever presses them.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize = 0, ScaleWithScreenSize = 1, ConstantPhysicalSize = 2 }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }
        public ScaleMode uiScaleMode { get; set; }
        public ScreenMatchMode screenMatchMode { get; set; }
        [SerializeField] Vector2 m_ReferenceResolution = new Vector2(800, 600);
        public Vector2 referenceResolution { get { return m_ReferenceResolution; } set { m_ReferenceResolution = value; } }
        [SerializeField] float m_MatchWidthOrHeight;
        public float matchWidthOrHeight { get { return m_MatchWidthOrHeight; } set { m_MatchWidthOrHeight = value; } }
    }

    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] Color m_Color = Color.white;
        public virtual Color color { get { return m_Color; } set { m_Color = value; } }
        /// <summary>
        /// Null until set here, unlike Unity, whose getter falls back to the graphic's default
        /// material.
        /// </summary>
        public virtual Material material { get; set; }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = string.Empty;
        public virtual string text { get { return m_Text; } set { m_Text = value; } }
    }

    public class Image : MaskableGraphic
    {
        [SerializeField] Sprite m_Sprite;
        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] Texture m_Texture;
        public Texture texture { get { return m_Texture; } set { m_Texture = value; } }
    }

    public class Selectable : UIBehaviour
    {
    }

    public class Button : Selectable
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }
    }

    public class Slider : Selectable
    {
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        /// <summary>
        /// m_MinValue has no property here, so the minimum stays 0, unlike Unity's Slider, which
        /// exposes minValue.
        /// </summary>
        [SerializeField] float m_MinValue, m_MaxValue = 1f, m_Value;
        [SerializeField] SliderEvent m_OnValueChanged = new SliderEvent();
        /// <summary>
        /// Setting the maximum does not re-clamp value here; Unity's slider clamps the current
        /// value to the new range and raises onValueChanged if that changes it.
        /// </summary>
        public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; } }
        public SliderEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        /// <summary>Clamped to the range; a change raises onValueChanged.</summary>
        public float value
        {
            get { return m_Value; }
            set
            {
                float v = Mathf.Clamp(value, m_MinValue, m_MaxValue);
                if (v == m_Value) return;
                m_Value = v;
                m_OnValueChanged.Invoke(v);
            }
        }
    }

    public class InputField : Selectable
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
        public string text { get; set; } = string.Empty;
        public OnValidateInput onValidateInput { get; set; }
    }

    public class Dropdown : Selectable
    {
        [Serializable] public class OptionData { public string text; public OptionData() { } public OptionData(string text) { this.text = text; } }
        [Serializable] public class DropdownEvent : UnityEvent<int> { }
        [SerializeField] List<OptionData> m_Options = new List<OptionData>();
        [SerializeField] int m_Value;
        [SerializeField] DropdownEvent m_OnValueChanged = new DropdownEvent();
        public List<OptionData> options { get { return m_Options; } set { m_Options = value; } }
        public DropdownEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public int value
        {
            get { return m_Value; }
            set
            {
                int v = Mathf.Clamp(value, 0, Math.Max(0, m_Options.Count - 1));
                if (v == m_Value) return;
                m_Value = v;
                m_OnValueChanged.Invoke(v);
            }
        }
        public void AddOptions(List<string> texts) { foreach (string t in texts) m_Options.Add(new OptionData(t)); }
        public void AddOptions(List<OptionData> list) { m_Options.AddRange(list); }
    }
}
