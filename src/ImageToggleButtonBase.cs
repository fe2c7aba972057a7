/*
 * Provides an abstract ToggleButton base that carries the image layout and sizing properties. All
 * six are taken over from ImageButtonBase with AddOwner, so toggle buttons and plain image buttons
 * share the same property identifiers. Derived types such as ImageToggleButton add the image
 * sources and replace the default style key again.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Sytazo.GurnetUI.Controls;

public abstract class ImageToggleButtonBase : ToggleButton
{
    /// <summary>
    /// The same identifier object as ImageButtonBase.LayoutProperty, so a value set through either
    /// owner's field is the same property value on this element.
    /// </summary>
    public static readonly DependencyProperty LayoutProperty;

    public static readonly DependencyProperty ContentMarginProperty;

    public static readonly DependencyProperty ImageHeightProperty;

    public static readonly DependencyProperty ImageWidthProperty;

    public static readonly DependencyProperty ImageStretchProperty;

    public static readonly DependencyProperty ImageMarginProperty;

    static ImageToggleButtonBase()
    {
        LayoutProperty = ImageButtonBase.LayoutProperty.AddOwner(typeof(ImageToggleButtonBase));

        ContentMarginProperty = ImageButtonBase.ContentMarginProperty.AddOwner(typeof(ImageToggleButtonBase));

        ImageHeightProperty = ImageButtonBase.ImageHeightProperty.AddOwner(typeof(ImageToggleButtonBase));

        ImageWidthProperty = ImageButtonBase.ImageWidthProperty.AddOwner(typeof(ImageToggleButtonBase));

        ImageStretchProperty = ImageButtonBase.ImageStretchProperty.AddOwner(typeof(ImageToggleButtonBase));

        ImageMarginProperty = ImageButtonBase.ImageMarginProperty.AddOwner(typeof(ImageToggleButtonBase));

        // Gives the base type its own theme style key; ImageToggleButton overrides it again, so
        // each type resolves its own default style.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageToggleButtonBase), new FrameworkPropertyMetadata(typeof(ImageToggleButtonBase)));
    }

    /// <summary>
    /// Plain wrappers over GetValue and SetValue; XAML bindings and style setters go through the
    /// registered identifier directly and skip these accessors.
    /// </summary>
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
