// Stand-in for Unity's UI components (UnityEngine.UI), events (UnityEngine.Events) and pointer
// input (UnityEngine.EventSystems): they keep their values and call their listeners; setting a
// value from code fires onValueChanged when it changes, as in Unity. Nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>A copied object's events call the copies of the components they pointed at.</summary>
    public abstract class UnityEventBase
    {
        internal abstract UnityEventBase Remapped(Func<object, object> map);

        internal static T Retarget<T>(T call, Func<object, object> map) where T : Delegate
        {
            object target = map(call.Target);
            return target == call.Target ? call : (T)Delegate.CreateDelegate(typeof(T), target, call.Method);
        }
    }

    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (UnityAction call in listeners.ToArray()) call(); }

        internal override UnityEventBase Remapped(Func<object, object> map)
        {
            var copy = new UnityEvent();
            foreach (UnityAction call in listeners) copy.listeners.Add(Retarget(call, map));
            return copy;
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> call in listeners.ToArray()) call(arg0); }

        internal override UnityEventBase Remapped(Func<object, object> map)
        {
            var copy = new UnityEvent<T0>();
            foreach (UnityAction<T0> call in listeners) copy.listeners.Add(Retarget(call, map));
            return copy;
        }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Holds no data in this stub, unlike Unity's PointerEventData, which carries the pointer's
    /// position, button and click details and is constructed with an EventSystem.
    /// </summary>
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Toggle : Selectable
    {
        bool on;
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
        public bool isOn { get { return on; } set { if (on != value) { on = value; onValueChanged.Invoke(value); } } }
    }

    public class Slider : Selectable
    {
        float current;
        public float minValue;
        public float maxValue = 1;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();
        public float value
        {
            get { return current; }
            set
            {
                float v = System.Math.Clamp(value, minValue, System.Math.Max(minValue, maxValue));
                if (v != current) { current = v; onValueChanged.Invoke(v); }
            }
        }
    }

    public class InputField : Selectable
    {
        string current = "";
        public UnityEvent<string> onValueChanged = new UnityEvent<string>();
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();
        public string text { get { return current; } set { value = value ?? ""; if (current != value) { current = value; onValueChanged.Invoke(value); } } }
    }

    public class Dropdown : Selectable
    {
        int current;
        public List<OptionData> options = new List<OptionData>();
        public Text captionText;
        public UnityEvent<int> onValueChanged = new UnityEvent<int>();
        public int value
        {
            get { return current; }
            set
            {
                if (current == value) return;
                current = value;
                // A value past the options is stored as given here and leaves the caption
                // unchanged; Unity's Dropdown clamps it into the option range before showing its
                // text.
                if (captionText != null && value < options.Count) captionText.text = options[value].text;
                onValueChanged.Invoke(value);
            }
        }

        public class OptionData
        {
            public string text;
            public OptionData(string text) { this.text = text; }
        }
    }

    public class RectOffset
    {
        /// <summary>
        /// Only top padding exists in this stub; Unity's RectOffset also has left, right and
        /// bottom.
        /// </summary>
        public int top;
    }

    public class GridLayoutGroup : Behaviour
    {
        public RectOffset padding = new RectOffset();
    }
}
