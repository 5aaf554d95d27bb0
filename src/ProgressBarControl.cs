/*
 * Exposes a ProgressBar component on the same GameObject as a control. Direction, MaxValue,
 * MinValue and Value read and write straight through to that component, and its value-change event
 * is relayed through OnProgressValueChanged. The ProgressBar reference is only set in OnAwake, so
 * these properties can be used only after OnAwake has run. The UnitySlider and Text fields are
 * filled in by ProgressBarControlFactory.Mount after the component is added.
 */
using System;
using Common._3dpControl;
using OwnBuilt.UI;
using UICommon._3dpControl;
using Autofac;
using UnityEngine;
using UnityText;
using Tomato.Exceptions;
using UICommon.Serialize;
using UnitySlider;
using Newtonsoft.Json;
using UICommon;

namespace ProgressBarControl
{
    [Register(typeof(IControl), "ProgressBarControl")]
    [DefaultValueClass]
    public class ProgressBarControl : Control
    {
        /// <summary>
        /// 滑动条
        /// </summary>
        public UnitySlider.UnitySlider UnitySlider;

        /// <summary>
        /// 文本
        /// </summary>
        public UnityText.UnityText Text;

        /// <summary>
        /// 风格模式
        /// </summary>
        [Obsolete("该功能已废弃")]
        public StyleMode StyleMode
        {
            get
            {
                return _progressBar.StyleMode;
            }
            // Discards the assigned value, so StyleMode always reports whatever the underlying
            // progress bar holds.
            set
            {
            }
        }

        /// <summary>
        /// 方向
        /// </summary>
        [System.ComponentModel.DefaultValue(Direction.LeftToRight)]
        public Direction Direction
        {
            get
            {
                return _progressBar.Direction;
            }
            set
            {
                // Writes go straight to the ProgressBar. The DefaultValue attribute above assigns
                // nothing; it only records the expected default.
                _progressBar.Direction = value;
            }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        [System.ComponentModel.DefaultValue(100f)]
        public float MaxValue
        {
            get
            {
                return _progressBar.MaxValue;
            }
            set
            {
                _progressBar.MaxValue = value;
            }
        }

        /// <summary>
        /// 最小值
        /// </summary>
        [System.ComponentModel.DefaultValue(0f)]
        public float MinValue
        {
            get
            {
                return _progressBar.MinValue;
            }
            set
            {
                _progressBar.MinValue = value;
            }
        }

        /// <summary>
        /// 滑动条的值
        /// </summary>
        [System.ComponentModel.DefaultValue(60f)]
        public float Value
        {
            get
            {
                return _progressBar.Value;
            }
            set
            {
                _progressBar.Value = value;
            }
        }

        /// <summary>
        /// 组件加载完成事件
        /// </summary>
        protected override void OnAwake()
        {
            base.OnAwake();

            // GetComponent returns null when no ProgressBar is attached. The listener registration
            // below and every property accessor rely on one being present.
            _progressBar = GetComponent<ProgressBar>();
            // The lambda reads OnProgressValueChanged each time it fires, so a replacement event
            // assigned later still receives changes. The null-conditional invoke covers the
            // property being set to null.
            _progressBar.OnProgressValueChanged.AddListener(value =>
            {
                OnProgressValueChanged?.Invoke(value);
            });
        }

        /// <summary>
        /// 滑动条值改变事件
        /// </summary>
        [JsonIgnore]
        public UnityEngine.UI.Slider.SliderEvent OnProgressValueChanged { get; set; } = new UnityEngine.UI.Slider.SliderEvent();

        /// <summary>
        /// 进度条
        /// </summary>
        private ProgressBar _progressBar;
    }
}
