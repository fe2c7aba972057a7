using System.Windows;

namespace Sytazo.GurnetUI.Controls;

/// <summary>
/// Toggle button with a corner radius and an opacity for the disabled state, both shared with
/// ContentHintBox via AddOwner. It keeps the system ToggleButton look when used on its own.
/// </summary>
public class ToggleButton : System.Windows.Controls.Primitives.ToggleButton
{
    /// <summary>
    /// 圆角属性
    /// </summary>
    public static readonly DependencyProperty CornerRadiusProperty = ContentHintBox.CornerRadiusProperty.AddOwner(typeof(ToggleButton));

    /// <summary>
    /// 控件不可用时的不透明度
    /// </summary>
    public static readonly DependencyProperty DisabledOpacityProperty = ContentHintBox.DisabledOpacityProperty.AddOwner(typeof(ToggleButton));

    /// <summary>
    /// 圆角属性
    /// </summary>
    public CornerRadius CornerRadius
    {
        get => (CornerRadius)GetValue(CornerRadiusProperty);
        set => SetValue(CornerRadiusProperty, value);
    }

    /// <summary>
    /// 控件不可用时的不透明度
    /// </summary>
    public double DisabledOpacity
    {
        get => (double)GetValue(DisabledOpacityProperty);
        set => SetValue(DisabledOpacityProperty, value);
    }
}
