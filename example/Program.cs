using System;
using Autofac;
using Common;
using Common._3dpControl;
using UICommon._3dpControl;

// Does the designer's part: registers the loaded assemblies, lists the catalog entry, creates, skins and drives the control.
DependencyInjection.Build(typeof(ProgressBarControl.ProgressBarControl).Assembly, typeof(IControl).Assembly);
var info = DependencyInjection.Container.ResolveKeyed<IControlInfo>("ProgressBarControlInfo");
Console.WriteLine($"{info.ControlName} / {info.Tooltip}, thumbnail {info.ThumbnailTexture.width}x{info.ThumbnailTexture.height}");

var control = (ProgressBarControl.ProgressBarControl)DependencyInjection.Container.ResolveKeyed<IControlFactory>(info.Type).Create();
DependencyInjection.Container.ResolveKeyed<SkinSuiteBase>(control.GetType()).Apply(control.gameObject);
Console.WriteLine($"skin: {control.UnitySlider.Background.ImageSource.Asset}, {control.UnitySlider.Fill.ImageSource.Asset}");

control.OnProgressValueChanged.AddListener(value => Console.WriteLine($"heard {value}"));
control.MinValue = 10;
control.MaxValue = 50;
control.Value = 30;
Console.WriteLine($"{control.Direction}, {control.MinValue}..{control.MaxValue}, value {control.Value}");
