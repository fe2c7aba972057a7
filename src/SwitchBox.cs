namespace Sytazo.GurnetUI.Controls;

using System.Windows;

/// <summary>
/// 开关按钮。
/// </summary>
public class SwitchBox : ToggleButton
{
    /// <summary>
    /// 标识 <see cref="ThumbSize"/> 这个依赖项属性。
    /// </summary>
    public static readonly DependencyProperty ThumbSizeProperty =
        DependencyProperty.Register(
            nameof(ThumbSize),
            typeof(double),
            typeof(SwitchBox),
            new PropertyMetadata(double.NaN));

    /// <summary>
    /// 使用指定值初始化 <see cref="SwitchBox"/> 类的默认样式键。
    /// </summary>
    static SwitchBox()
    {
        // 禁用按钮时的不透明度
        DisabledOpacityProperty.OverrideMetadata(
            typeof(SwitchBox),
            new FrameworkPropertyMetadata(
                1d));

        // 覆盖自身的样式键
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(SwitchBox),
            new FrameworkPropertyMetadata(
                typeof(SwitchBox)));
    }

    /// <summary>
    /// 获取或设置 Thumb 的大小。
    /// </summary>
    /// <remarks>
    /// 此属性通常用于动态配置默认样式，在使用 Style 进一步自定义
    /// Template 时，则应转而绑定 Thumb 的尺寸属性。
    /// </remarks>
    public double ThumbSize
    {
        // NaN by default, so the default style must treat an unset size as auto rather than as a
        // number.
        get => (double)GetValue(ThumbSizeProperty);
        set => SetValue(ThumbSizeProperty, value);
    }

    /// <inheritdoc />
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
        // The base call goes first so the height change is fully applied before the radius is
        // derived from it.
        base.OnPropertyChanged(e);

        // Every other property change returns here; only a new ActualHeight recalculates the
        // corners.
        if (e.Property.Name != nameof(ActualHeight)) return;

        // Half the rendered height keeps the ends fully round, e.g. a height of 24 gives a radius
        // of 12 on every corner.
        var radius = ActualHeight / 2;
        CornerRadius = new CornerRadius(radius, radius, radius, radius);
    }
}
