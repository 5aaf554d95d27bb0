/*
 * Builds a progress bar control either from a freshly created template or from an existing
 * GameObject. Create makes the template with ProgressbarCreator and hands it to Mount, so both
 * paths share the same wiring. Mount wires the slider and text child controls before attaching
 * ProgressBarControl.
 */
using System;
using Common._3dpControl;
using OwnBuilt.UI;
using UICommon._3dpControl;
using Autofac;
using UnityEngine;
using UnityText;
using Tomato.Exceptions;

namespace ProgressBarControl
{
    [Register(typeof(IControlFactory), "ProgressBarControl")]
    public class ProgressBarControlFactory : IControlFactory
    {
        public IControl Create()
        {
            ProgressbarCreator progressbarCreator = new ProgressbarCreator();

            var controlTemplate = progressbarCreator.Create();

            return Mount(controlTemplate);
        }

        public IControl Mount(GameObject controlTemplate)
        {
            if (controlTemplate == null)
            {
                throw new ArgumentNullException(nameof(controlTemplate));
            }

            // The slider factory is resolved by key from the container and mounted onto the
            // template root itself, not onto a child.
            var sliderFactory = DependencyInjection.Container.ResolveKeyed<IControlFactory>("UnitySlider");
            if (sliderFactory == null)
            {
                throw new NotFoundComponentException(nameof(sliderFactory));
            }
            var unitySlider = (UnitySlider.UnitySlider)sliderFactory.Mount(controlTemplate);
            unitySlider.Handle.IsInternalControl = true;

            // The template must have a direct child named "Text". Find returns null otherwise, and
            // the gameObject access below then fails.
            var textTransform = controlTemplate.transform.Find("Text");

            // 创建文本
            var textFactory = DependencyInjection.Container.ResolveKeyed<IControlFactory>("UnityText");
            if (textFactory == null)
            {
                throw new NotFoundComponentException(nameof(textFactory));
            }
            var text = textFactory.Mount(textTransform.gameObject);

            // The control component is added last and then receives the mounted slider and text,
            // which the skin reads when it is applied.
            var result = controlTemplate.AddComponentAndInitialize<ProgressBarControl>();

            result.UnitySlider = unitySlider;
            result.Text = (UnityText.UnityText)text;

            return result;
        }
    }
}
