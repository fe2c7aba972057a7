/*
 * Abstract Button subclass that holds the settings shared by image buttons as dependency
 * properties: how image and content are arranged, the content and image margins, and the image's
 * width, height and stretch mode. It draws nothing itself; a control template is left to read
 * these values. Changing any of them invalidates rendering plus layout, with arrange for Layout
 * and measure for the rest. The static constructor sets the default style key to this base type,
 * and WPF metadata inheritance passes that key on, so a subclass such as ImageButton must override
 * it again to get its own style.
 */
namespace Sytazo.GurnetUI.Controls;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

/// <summary>
/// 可显示图片的按钮的基类。
/// </summary>
/// <remarks>
/// 本类是 Gurnet.UI 设计的，目前仅用于完成 Gurnet.UI 的下拉菜单选项样式 <see cref="Styles.DropdownMenu"/>。
/// </remarks>
public abstract class ImageButtonBase : Button
{
    /// <summary>
    /// 标识 <see cref="Layout"/> 依赖属性。
    /// </summary>
    public static readonly DependencyProperty LayoutProperty
        = DependencyProperty.Register(
            nameof(Layout),
            typeof(ImageButtonLayout),
            typeof(ImageButtonBase),
            new FrameworkPropertyMetadata(
                ImageButtonLayout.ImageUnderContent,
                FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

    /// <summary>
    /// 标识 <see cref="ContentMargin"/> 依赖属性。
    /// </summary>
    public static readonly DependencyProperty ContentMarginProperty
        = DependencyProperty.Register(
            nameof(ContentMargin),
            typeof(Thickness),
            typeof(ImageButtonBase),
            new FrameworkPropertyMetadata(
                defaultValue: default(Thickness),
                FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

    /// <summary>
    /// 标识 <see cref="ImageHeight"/> 依赖属性。
    /// </summary>
    public static readonly DependencyProperty ImageHeightProperty
        = DependencyProperty.Register(
            nameof(ImageHeight),
            typeof(double),
            typeof(ImageButtonBase),
            new FrameworkPropertyMetadata(
                defaultValue: double.NaN,
                FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

    /// <summary>
    /// 标识 <see cref="ImageWidth"/> 依赖属性。
    /// </summary>
    public static readonly DependencyProperty ImageWidthProperty =
        DependencyProperty.Register(
            nameof(ImageWidth),
            typeof(double),
            typeof(ImageButtonBase),
            new FrameworkPropertyMetadata(
                defaultValue: double.NaN,
                FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

    /// <summary>
    /// 标识 <see cref="ImageStretch"/> 依赖属性。
    /// </summary>
    public static readonly DependencyProperty ImageStretchProperty
        = DependencyProperty.Register(
            nameof(ImageStretch),
            typeof(Stretch),
            typeof(ImageButtonBase),
            new FrameworkPropertyMetadata(
                defaultValue: Stretch.None,
                FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

    /// <summary>
    /// 标识 <see cref="ImageMargin"/> 依赖属性。
    /// </summary>
    public static readonly DependencyProperty ImageMarginProperty =
        DependencyProperty.Register(
            "ImageMargin",
            typeof(Thickness),
            typeof(ImageButtonBase),
            new FrameworkPropertyMetadata(
                defaultValue: default(Thickness),
                FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

    /// <summary>
    /// 使用指定值初始化 <see cref="ImageButtonBase"/> 类的默认样式键。
    /// </summary>
    static ImageButtonBase()
    {
        // 覆盖自身的样式键
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(ImageButtonBase),
            new FrameworkPropertyMetadata(
                typeof(ImageButtonBase)));
    }

    /// <summary>
    /// <para><strong>（*）必须配置项。</strong></para>
    /// <para>获取或设置按钮显示的图片和文本布局。</para>
    /// <para>默认为上图下文。</para>
    /// </summary>
    public ImageButtonLayout Layout
    {
        // Defaults to ImageButtonLayout.ImageUnderContent; its flags mark arrange and render but
        // not measure, so changing the layout alone does not request a new size calculation.
        get => (ImageButtonLayout)GetValue(LayoutProperty);
        set => SetValue(LayoutProperty, value);
    }

    /// <summary>
    /// 获取或设置按钮的文本的边距。
    /// </summary>
    public Thickness ContentMargin
    {
        // Defaults to default(Thickness), zero on all four sides, so content gets no extra spacing
        // unless this is set.
        get => (Thickness)GetValue(ContentMarginProperty);
        set => SetValue(ContentMarginProperty, value);
    }

    /// <summary>
    /// <para><strong>（ * ）必须配置项。</strong></para>
    /// <para>获取或设置按钮显示的图片的高度。</para>
    /// </summary>
    public double ImageHeight
    {
        // The default is double.NaN, which in WPF sizing means no explicit value; passed to a
        // FrameworkElement's Height, it leaves that element auto-sized.
        get => (double)GetValue(ImageHeightProperty);
        set => SetValue(ImageHeightProperty, value);
    }

    /// <summary>
    /// <para><strong>（ * ）必须配置项。</strong></para>
    /// <para>获取或设置按钮显示的图片的宽度。</para>
    /// </summary>
    public double ImageWidth
    {
        // Also NaN by default and independent of ImageHeight, so setting only one dimension leaves
        // the other still NaN.
        get => (double)GetValue(ImageWidthProperty);
        set => SetValue(ImageWidthProperty, value);
    }

    /// <summary>
    /// 获取或设置按钮拉伸方式。
    /// </summary>
    public Stretch ImageStretch
    {
        // Defaults to Stretch.None, under which an image keeps its natural size instead of being
        // scaled; the mode is flagged AffectsMeasure because it can change the desired size.
        get => (Stretch)GetValue(ImageStretchProperty);
        set => SetValue(ImageStretchProperty, value);
    }

    /// <summary>
    /// 获取或设置按钮显示图片的边距。
    /// </summary>
    public Thickness ImageMargin
    {
        // The registration passes the literal "ImageMargin" rather than nameof, so renaming this
        // property means renaming that string too, or XAML and bindings would no longer match the
        // registered name.
        get => (Thickness)GetValue(ImageMarginProperty);
        set => SetValue(ImageMarginProperty, value);
    }
}
