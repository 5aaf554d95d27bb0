/*
 * Describes the progress bar for a control catalog: its type key, thumbnail lookup and display
 * texts. All of these are keyed on the same "ProgressBarControl" string used to register the
 * control and its factory.
 */
using Common;
using Autofac;
using UnityEngine;

namespace ProgressBarControl
{
    [ControlCatalog(Type = ControlCatalogAttribute.CatalogType.Control, controlType = ControlCatalogAttribute.ControlType.Gadget)]
    [Register(typeof(IControlInfo), "ProgressBarControlInfo")]
    public class ProgressBarControlInfo : IControlInfo
    {
        public const string ControlType = "ProgressBarControl";

        /// <summary>
        /// 类型
        /// </summary>
        public string Type => ControlType;

        public string Thumbnail => ControlType;

        /// <summary>
        /// This expression-bodied property has no cache, so the texture is looked up through
        /// ResourceLoader on every read.
        /// </summary>
        public Texture2D ThumbnailTexture => ResourceLoader.GetThumbnail(Type);

        /// <summary>
        /// 提示
        /// </summary>
        public string Tooltip => "进度条";

        /// <summary>
        /// 名称
        /// </summary>
        public string ControlName => "进度条";
    }
}
