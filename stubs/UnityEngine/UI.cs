// Stand-in for Unity's UI package (not Unity's code): texts, sliders and buttons.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Slider : Component
    {
        float current;
        public Action<float> onValueChanged;

        /// <summary>Setting a new value calls onValueChanged, as Unity's slider does.</summary>
        public float value
        {
            get { return current; }
            set
            {
                if (value == current) return;
                current = value;
                onValueChanged?.Invoke(value);
            }
        }
    }

    public class Button : Component
    {
        public bool interactable = true;
        public Action onClick;
    }
}
