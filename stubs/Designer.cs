// Stand-in for the UI designer that loads the plug-in: its registration, control base, skins, catalog, assets and basic controls.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Common._3dpControl;
using NAssetsDatabase;
using UICommon._3dpControl;
using UICommon.Serialize;
using UnityEngine;

namespace Autofac
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RegisterAttribute : Attribute
    {
        public RegisterAttribute(Type service, object key)
        {
            Service = service;
            Key = key;
        }

        public Type Service { get; }
        public object Key { get; }
    }

    public static class DependencyInjection
    {
        public static IContainer Container { get; private set; }

        public static void Build(params Assembly[] assemblies)
        {
            var builder = new ContainerBuilder();
            foreach (var type in assemblies.SelectMany(assembly => assembly.GetTypes()))
            {
                foreach (var register in type.GetCustomAttributes<RegisterAttribute>())
                {
                    builder.RegisterType(type).Keyed(register.Key, register.Service);
                }
            }
            Container = builder.Build();
        }
    }
}

namespace Common
{
    public interface IControlInfo
    {
        string Type { get; }
        string Thumbnail { get; }
        Texture2D ThumbnailTexture { get; }
        string Tooltip { get; }
        string ControlName { get; }
    }

    public class ControlCatalogAttribute : Attribute
    {
        public enum CatalogType { Control }
        public enum ControlType { Gadget }

        public CatalogType Type { get; set; }
        public ControlType controlType { get; set; }
    }

    public static class ResourceLoader
    {
        public static Texture2D GetThumbnail(string key)
        {
            var path = Path.Combine(AppContext.BaseDirectory, "Thumbnails", key + ".png");
            if (!File.Exists(path))
            {
                return null;
            }
            var texture = new Texture2D(0, 0);
            texture.LoadImage(File.ReadAllBytes(path));
            return texture;
        }
    }
}

namespace Common._3dpControl
{
    public interface IControl { }

    public interface IControlFactory
    {
        IControl Create();
        IControl Mount(GameObject controlTemplate);
    }
}

namespace UICommon.Serialize
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultValueClassAttribute : Attribute { }
}

namespace UICommon._3dpControl
{
    public abstract class Control : MonoBehaviour, IControl
    {
        public bool IsInternalControl { get; set; }

        private void Awake() => OnAwake();

        protected virtual void OnAwake() { }
    }

    public static class ControlExtensions
    {
        public static T AddComponentAndInitialize<T>(this GameObject gameObject) where T : Control, new()
        {
            var control = gameObject.AddComponent<T>();
            if (typeof(T).IsDefined(typeof(DefaultValueClassAttribute)))
            {
                foreach (var property in typeof(T).GetProperties())
                {
                    var defaultValue = property.GetCustomAttribute<DefaultValueAttribute>();
                    if (defaultValue != null)
                    {
                        property.SetValue(control, defaultValue.Value);
                    }
                }
            }
            return control;
        }
    }

    public abstract class SkinSuiteBase
    {
        public abstract string DefaultIdentifier { get; set; }

        public void Apply(GameObject target) => OnApply(target);

        protected abstract void OnApply(GameObject target);

        protected void RegisterAsSkin(Control target, string propertyName, object value) =>
            target.GetType().GetProperty(propertyName).SetValue(target, value);
    }
}

namespace Tomato.Exceptions
{
    public class NotFoundComponentException : Exception
    {
        public NotFoundComponentException(string message) : base(message) { }
    }
}

namespace NAssetsDatabase
{
    public enum Category { UGUISprite }

    public class AssetSprite
    {
        public Category Category { get; set; }
        public string PackIdentifier { get; set; }
        public string Asset { get; set; }
    }
}

namespace UnityImage
{
    public class UnityImage : Control
    {
        public AssetSprite ImageSource { get; set; }
    }
}

namespace UnityText
{
    public class UnityText : Control { }

    [Autofac.Register(typeof(IControlFactory), "UnityText")]
    public class UnityTextFactory : IControlFactory
    {
        public IControl Create() => throw new NotSupportedException();

        public IControl Mount(GameObject controlTemplate) => controlTemplate.AddComponentAndInitialize<UnityText>();
    }
}

namespace UnitySlider
{
    public class UnitySlider : Control
    {
        public UnityImage.UnityImage Background;
        public UnityImage.UnityImage Fill;
        public Control Handle;
    }

    [Autofac.Register(typeof(IControlFactory), "UnitySlider")]
    public class UnitySliderFactory : IControlFactory
    {
        public IControl Create() => throw new NotSupportedException();

        public IControl Mount(GameObject controlTemplate)
        {
            UnityImage.UnityImage Image(string name) =>
                controlTemplate.transform.Find(name).gameObject.AddComponentAndInitialize<UnityImage.UnityImage>();

            var slider = controlTemplate.AddComponentAndInitialize<UnitySlider>();
            slider.Background = Image("Background");
            slider.Fill = Image("Fill");
            slider.Handle = Image("Handle");
            return slider;
        }
    }
}
