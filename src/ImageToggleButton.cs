/*
 * Declares a toggle button that stores one image per visual state in dependency properties, so
 * styles, templates and bindings can set them. Four of the properties are taken over from
 * ImageButton through AddOwner, and the three checked-state ones are registered here. The static
 * constructor fills all seven identifiers before any instance uses them, and layout and sizing
 * come from ImageToggleButtonBase. Nothing in this class picks an image for a state; it only holds
 * the values.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Sytazo.GurnetUI.Controls;

public class ImageToggleButton : ImageToggleButtonBase
{
    /// <summary>
    /// AddOwner returns the same identifier as ImageButton.ImageSourceProperty, so a setter or
    /// binding written against either owner targets the same property.
    /// </summary>
    public static readonly DependencyProperty ImageSourceProperty;

    public static readonly DependencyProperty HoverImageSourceProperty;

    public static readonly DependencyProperty PressedImageSourceProperty;

    public static readonly DependencyProperty DisabledImageSourceProperty;

    /// <summary>
    /// Registered here instead of borrowed, so it exists only on this toggle type, with a default
    /// of null.
    /// </summary>
    public static readonly DependencyProperty CheckedImageSourceProperty;

    public static readonly DependencyProperty CheckedHoverImageSourceProperty;

    public static readonly DependencyProperty CheckedDisabledImageSourceProperty;

    static ImageToggleButton()
    {
        ImageSourceProperty = ImageButton.ImageSourceProperty.AddOwner(typeof(ImageToggleButton));

        HoverImageSourceProperty = ImageButton.HoverImageSourceProperty.AddOwner(typeof(ImageToggleButton));

        PressedImageSourceProperty = ImageButton.PressedImageSourceProperty.AddOwner(typeof(ImageToggleButton));

        DisabledImageSourceProperty = ImageButton.DisabledImageSourceProperty.AddOwner(typeof(ImageToggleButton));

        // AffectsRender makes assigning a new image invalidate rendering, while
        // SubPropertiesDoNotAffectRender keeps changes inside a freezable ImageSource from doing
        // so; the other two checked-state properties use the same metadata.
        CheckedImageSourceProperty = DependencyProperty.Register(nameof(CheckedImageSource), typeof(ImageSource), typeof(ImageToggleButton),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

        CheckedHoverImageSourceProperty = DependencyProperty.Register(nameof(CheckedHoverImageSource), typeof(ImageSource), typeof(ImageToggleButton),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

        CheckedDisabledImageSourceProperty = DependencyProperty.Register(nameof(CheckedDisabledImageSource), typeof(ImageSource), typeof(ImageToggleButton),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

        // Points theme lookup at a style keyed by this exact type instead of the one keyed by
        // ImageToggleButtonBase.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageToggleButton), new FrameworkPropertyMetadata(typeof(ImageToggleButton)));
    }

    /// <summary>
    /// 普通状态下的图片原图
    /// </summary>
    public ImageSource ImageSource
    {
        get => (ImageSource)GetValue(ImageSourceProperty);
        set => SetValue(ImageSourceProperty, value);
    }

    /// <summary>
    /// 鼠标悬浮状态下的图片
    /// </summary>
    public ImageSource HoverImageSource
    {
        get => (ImageSource)GetValue(HoverImageSourceProperty);
        set => SetValue(HoverImageSourceProperty, value);
    }

    /// <summary>
    /// 鼠标点击状态下的图片
    /// </summary>
    public ImageSource PressedImageSource
    {
        get => (ImageSource)GetValue(PressedImageSourceProperty);
        set => SetValue(PressedImageSourceProperty, value);
    }

    /// <summary>
    /// 按钮不可用状态下的图片
    /// </summary>
    public ImageSource DisabledImageSource
    {
        get => (ImageSource)GetValue(DisabledImageSourceProperty);
        set => SetValue(DisabledImageSourceProperty, value);
    }

    /// <summary>
    /// 按钮Checked状态下的图片原图
    /// </summary>
    public ImageSource CheckedImageSource
    {
        // Returns null until something sets it, because the registered default is null.
        get => (ImageSource)GetValue(CheckedImageSourceProperty);
        set => SetValue(CheckedImageSourceProperty, value);
    }

    /// <summary>
    /// 按钮Checked状态下，且鼠标悬浮状态下的图片
    /// </summary>
    public ImageSource CheckedHoverImageSource
    {
        get => (ImageSource)GetValue(CheckedHoverImageSourceProperty);
        set => SetValue(CheckedHoverImageSourceProperty, value);
    }

    /// <summary>
    /// 按钮Checked状态下，且按钮不可用状态下的图片
    /// </summary>
    public ImageSource CheckedDisabledImageSource
    {
        get => (ImageSource)GetValue(CheckedDisabledImageSourceProperty);
        set => SetValue(CheckedDisabledImageSourceProperty, value);
    }
}
