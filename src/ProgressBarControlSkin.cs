/*
 * Applies the default skin to a mounted progress bar by registering the slider's background and
 * fill images to sprites from one asset pack. OnApply expects the target to carry
 * ProgressBarControl with its UnitySlider set, as Mount leaves it.
 */
using OwnBuilt.UI;
using UICommon._3dpControl;
using Autofac;
using UnityEngine;
using UnityText;
using NAssetsDatabase;
using UnitySlider;
using UnityImage;

namespace ProgressBarControl
{
    [Register(typeof(SkinSuiteBase), typeof(ProgressBarControl))]
    public class ProgressBarControlSkin : SkinSuiteBase
    {
        public override string DefaultIdentifier { get; set; } = "1ba321cc-6588-42d6-b1c4-4b06e642aee4";

        /// <summary>
        /// Supplies the Background and Fill asset values used in OnApply. Both sprites come from
        /// the pack named by DefaultIdentifier.
        /// </summary>
        public ProgressSkinDefine ProgressSkinDefine = new ProgressSkinDefine();

        protected override void OnApply(GameObject target)
        {
            if (target == null)
            {
                throw new System.ArgumentNullException(nameof(target));
            }

            // GetComponent yields null on a GameObject without ProgressBarControl, so the target
            // must have been built by the factory.
            var progress = target.GetComponent<ProgressBarControl>();
            //背景
            RegisterAsSkin(progress.UnitySlider.Background, nameof(UnityImage.UnityImage.ImageSource), new AssetSprite { Category = NAssetsDatabase.Category.UGUISprite, PackIdentifier = DefaultIdentifier, Asset = ProgressSkinDefine.Background });
            //前景
            RegisterAsSkin(progress.UnitySlider.Fill, nameof(UnityImage.UnityImage.ImageSource), new AssetSprite { Category = NAssetsDatabase.Category.UGUISprite, PackIdentifier = DefaultIdentifier, Asset = ProgressSkinDefine.Fill });
        }
    }
}
