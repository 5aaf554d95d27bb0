using System;
using Autofac;
using Common;
using Common._3dpControl;
using NAssetsDatabase;
using OwnBuilt.UI;
using UICommon._3dpControl;
using Xunit;
using Bar = ProgressBarControl.ProgressBarControl;

public class ProgressBarControlTests
{
    static ProgressBarControlTests() => DependencyInjection.Build(typeof(Bar).Assembly, typeof(IControl).Assembly);

    private static IControlFactory Factory => DependencyInjection.Container.ResolveKeyed<IControlFactory>("ProgressBarControl");

    [Fact]
    public void CatalogEntryGivesTypeAndThumbnail()
    {
        var info = DependencyInjection.Container.ResolveKeyed<IControlInfo>("ProgressBarControlInfo");

        Assert.Equal("ProgressBarControl", info.Type);
        Assert.Equal(16, info.ThumbnailTexture.width);
        Assert.Equal(16, info.ThumbnailTexture.height);
    }

    [Fact]
    public void CreateMountsSliderAndTextWithDeclaredStart()
    {
        var control = (Bar)Factory.Create();

        Assert.Same(control.UnitySlider, control.GetComponent<UnitySlider.UnitySlider>());
        Assert.Same(control.Text, control.transform.Find("Text").GetComponent<UnityText.UnityText>());
        Assert.True(control.UnitySlider.Handle.IsInternalControl);
        Assert.Equal((Direction.LeftToRight, 0f, 100f, 60f), (control.Direction, control.MinValue, control.MaxValue, control.Value));
    }

    [Fact]
    public void MountWithoutTemplateThrows() =>
        Assert.Throws<ArgumentNullException>(() => Factory.Mount(null));

    [Fact]
    public void RangeAndValuePassToInnerBarAndChangesAreHeard()
    {
        var control = (Bar)Factory.Create();
        control.Direction = Direction.TopToBottom;
        control.MinValue = 10;
        control.MaxValue = 50;
        var heard = new System.Collections.Generic.List<float>();
        control.OnProgressValueChanged.AddListener(heard.Add);
        control.Value = 30;

        var bar = control.GetComponent<ProgressBar>();
        Assert.Equal((Direction.TopToBottom, 10f, 50f, 30f), (control.Direction, control.MinValue, control.MaxValue, control.Value));
        Assert.Equal((Direction.TopToBottom, 10f, 50f, 30f), (bar.Direction, bar.MinValue, bar.MaxValue, bar.Value));
        Assert.Equal(new[] { 30f }, heard);
    }

    [Fact]
    public void SkinGivesBackgroundAndFillTheirSprites()
    {
        var control = (Bar)Factory.Create();
        var names = new ProgressBarControl.ProgressSkinDefine();

        DependencyInjection.Container.ResolveKeyed<SkinSuiteBase>(typeof(Bar)).Apply(control.gameObject);

        AssertSprite(names.Background, control.UnitySlider.Background);
        AssertSprite(names.Fill, control.UnitySlider.Fill);
    }

    [Fact]
    public void SkinWithoutTargetThrows() =>
        Assert.Throws<ArgumentNullException>(() => DependencyInjection.Container.ResolveKeyed<SkinSuiteBase>(typeof(Bar)).Apply(null));

    private static void AssertSprite(string asset, UnityImage.UnityImage image)
    {
        Assert.Equal(Category.UGUISprite, image.ImageSource.Category);
        Assert.Equal("1ba321cc-6588-42d6-b1c4-4b06e642aee4", image.ImageSource.PackIdentifier);
        Assert.Equal(asset, image.ImageSource.Asset);
    }
}
