/*
 * Adds four per-state image slots to ImageButtonBase. Each is a nullable ImageSource dependency
 * property that defaults to null and re-renders the button when replaced. The static constructor
 * points the default style key at ImageButton itself, so the theme style keyed by this type, not
 * the base class's, supplies the template that reads these images. The class holds no code that
 * chooses an image for a state.
 */
namespace Sytazo.GurnetUI.Controls;

using System.Windows;
using System.Windows.Media;

/// <summary>
/// 带图片的按钮。
/// </summary>
/// <remarks>
/// 本类是 Gurnet.UI 设计的，目前仅用于完成 Gurnet.UI 的下拉菜单选项样式 <see cref="Styles.DropdownMenu"/>。
/// <br />
/// 若要使用本类，可以优先使用本类，本类支持除设置带图标按钮外的配置，但本类的模板配置和使用方法可能与其他类不同。
/// </remarks>
public class ImageButton : ImageButtonBase
{
    /// <summary>
    /// 标识 <see cref="ImageSource"/> 这个依赖项属性。
    /// </summary>
    public static readonly DependencyProperty ImageSourceProperty
        = DependencyProperty.Register(
            nameof(ImageSource),
            typeof(ImageSource),
            typeof(ImageButton),
            new FrameworkPropertyMetadata(
                defaultValue: null,
                FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

    /// <summary>
    /// 标识 <see cref="HoverImageSource"/> 这个依赖项属性。
    /// </summary>
    public static readonly DependencyProperty HoverImageSourceProperty
        = DependencyProperty.Register(
            nameof(HoverImageSource),
            typeof(ImageSource),
            typeof(ImageButton),
            new FrameworkPropertyMetadata(
                defaultValue: null,
                FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

    /// <summary>
    /// 标识 <see cref="PressedImageSource"/> 这个依赖项属性。
    /// </summary>
    public static readonly DependencyProperty PressedImageSourceProperty
        = DependencyProperty.Register(
            nameof(PressedImageSource),
            typeof(ImageSource),
            typeof(ImageButton),
            new FrameworkPropertyMetadata(
                defaultValue: null,
                FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

    /// <summary>
    /// 标识 <see cref="DisabledImageSource"/> 这个依赖项属性。
    /// </summary>
    public static readonly DependencyProperty DisabledImageSourceProperty
        = DependencyProperty.Register(
            nameof(DisabledImageSource),
            typeof(ImageSource),
            typeof(ImageButton),
            new FrameworkPropertyMetadata(
                defaultValue: null,
                FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

    /// <summary>
    /// 使用指定值初始化 <see cref="ImageButton"/> 类的默认样式键。
    /// </summary>
    static ImageButton()
    {
        // 覆盖自身的样式键
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(ImageButton),
            new FrameworkPropertyMetadata(
                typeof(ImageButton)));
    }

    /// <summary>
    /// <para><strong>（ * ）必须配置项。</strong></para>
    /// <para>按钮默认状态下显示的图片。</para>
    /// </summary>
    /// <remarks>
    /// 本属性是建议配置的属性，但并不阻止开发者运行时移除（修改为 null）。
    /// </remarks>
    public ImageSource? ImageSource
    {
        // Null is a legal value both by default and after assignment, so whatever consumes this
        // property has to cope with having no image.
        get => (ImageSource?)GetValue(ImageSourceProperty);
        // XAML and bindings store values through SetValue directly without calling this setter, so
        // any validation or side effect placed here would be skipped; it belongs in the property
        // metadata instead.
        set => SetValue(ImageSourceProperty, value);
    }

    /// <summary>
    /// 按钮鼠标悬停时显示的图片。
    /// </summary>
    public ImageSource? HoverImageSource
    {
        // Only assigning a different ImageSource object triggers a re-render; changes made inside
        // the same object do not, because the registration sets SubPropertiesDoNotAffectRender.
        get => (ImageSource?)GetValue(HoverImageSourceProperty);
        set => SetValue(HoverImageSourceProperty, value);
    }

    /// <summary>
    /// 按钮按下时显示的图片。
    /// </summary>
    public ImageSource? PressedImageSource
    {
        // Defaults to null like the other image properties, and nothing in this class falls back
        // to ImageSource when it is left unset.
        get => (ImageSource?)GetValue(PressedImageSourceProperty);
        set => SetValue(PressedImageSourceProperty, value);
    }

    /// <summary>
    /// 按钮禁用时显示的图片。
    /// </summary>
    public ImageSource? DisabledImageSource
    {
        // The cast in each getter cannot fail, since the registration restricts stored values to
        // ImageSource or null.
        get => (ImageSource?)GetValue(DisabledImageSourceProperty);
        set => SetValue(DisabledImageSourceProperty, value);
    }
}
