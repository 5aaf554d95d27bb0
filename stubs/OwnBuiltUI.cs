// Stand-in for the designer's own UI library: the progress bar that ProgressBarControl wraps, and its template.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace OwnBuilt.UI
{
    public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

    public enum StyleMode { Default }

    public class ProgressBar : MonoBehaviour
    {
        private float minValue;
        private float maxValue = 1f;
        private float currentValue;

        public StyleMode StyleMode { get; set; }

        public Direction Direction { get; set; }

        public float MinValue
        {
            get => minValue;
            set
            {
                minValue = value;
                Value = currentValue;
            }
        }

        public float MaxValue
        {
            get => maxValue;
            set
            {
                maxValue = value;
                Value = currentValue;
            }
        }

        public float Value
        {
            get => currentValue;
            set
            {
                value = Math.Max(minValue, Math.Min(maxValue, value));
                if (value == currentValue)
                {
                    return;
                }
                currentValue = value;
                OnProgressValueChanged.Invoke(value);
            }
        }

        public Slider.SliderEvent OnProgressValueChanged = new Slider.SliderEvent();
    }

    public class ProgressbarCreator
    {
        public GameObject Create()
        {
            var template = new GameObject("ProgressBar");
            template.AddComponent<ProgressBar>();
            foreach (var name in new[] { "Background", "Fill", "Handle", "Text" })
            {
                new GameObject(name).transform.SetParent(template.transform);
            }
            return template;
        }
    }
}
