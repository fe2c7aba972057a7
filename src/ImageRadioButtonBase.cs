using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Sytazo.GurnetUI.Controls;

/// <summary>
/// Shared layout and image sizing properties for image radio buttons, borrowed from
/// ImageButtonBase so both button families take the same values.
/// </summary>
public abstract class ImageRadioButtonBase : RadioButton
{
    public static readonly DependencyProperty LayoutProperty;

    public static readonly DependencyProperty ContentMarginProperty;

    public static readonly DependencyProperty ImageHeightProperty;

    public static readonly DependencyProperty ImageWidthProperty;

    public static readonly DependencyProperty ImageStretchProperty;

    public static readonly DependencyProperty ImageMarginProperty;

    /// <summary>
    /// AddOwner reuses the ImageButtonBase properties and their metadata, so defaults and change
    /// behaviour are defined there, not here.
    /// </summary>
    static ImageRadioButtonBase()
    {
        LayoutProperty = ImageButtonBase.LayoutProperty.AddOwner(typeof(ImageRadioButtonBase));

        ContentMarginProperty = ImageButtonBase.ContentMarginProperty.AddOwner(typeof(ImageRadioButtonBase));

        ImageHeightProperty = ImageButtonBase.ImageHeightProperty.AddOwner(typeof(ImageRadioButtonBase));

        ImageWidthProperty = ImageButtonBase.ImageWidthProperty.AddOwner(typeof(ImageRadioButtonBase));

        ImageStretchProperty = ImageButtonBase.ImageStretchProperty.AddOwner(typeof(ImageRadioButtonBase));

        ImageMarginProperty = ImageButtonBase.ImageMarginProperty.AddOwner(typeof(ImageRadioButtonBase));

        // Overriding for the abstract base gives derived types a fallback style key unless they
        // override it again, as IconRadioButton does.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageRadioButtonBase), new FrameworkPropertyMetadata(typeof(ImageRadioButtonBase)));
    }

    public ImageButtonLayout Layout
    {
        get => (ImageButtonLayout)GetValue(LayoutProperty);
        set => SetValue(LayoutProperty, value);
    }

    public Thickness ContentMargin
    {
        get => (Thickness)GetValue(ContentMarginProperty);
        set => SetValue(ContentMarginProperty, value);
    }

    /// <summary>
    /// 图片高度
    /// </summary>
    public double ImageHeight
    {
        get => (double)GetValue(ImageHeightProperty);
        set => SetValue(ImageHeightProperty, value);
    }

    /// <summary>
    /// 图片宽度
    /// </summary>
    public double ImageWidth
    {
        get => (double)GetValue(ImageWidthProperty);
        set => SetValue(ImageWidthProperty, value);
    }

    /// <summary>
    /// 图片展示模式
    /// </summary>
    public Stretch ImageStretch
    {
        get => (Stretch)GetValue(ImageStretchProperty);
        set => SetValue(ImageStretchProperty, value);
    }

    public Thickness ImageMargin
    {
        get => (Thickness)GetValue(ImageMarginProperty);
        set => SetValue(ImageMarginProperty, value);
    }
}
