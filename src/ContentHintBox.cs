/*
 * Declares a content control that adds a corner radius, a hint string with its own margin, and an
 * opacity for the disabled state, all as dependency properties. It has no logic of its own. The
 * static constructor points the default style key at this type so the theme style for
 * ContentHintBox is applied, and the properties only hold values.
 */
namespace Sytazo.GurnetUI.Controls
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// 包括了 Normal，Hover，PressedSelected，Selected，Disabled 状态。
    /// 包括了 Header，Footer字段呈现位置。
    /// </summary>
    public class ContentHintBox : ContentControl
    {
        static ContentHintBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(ContentHintBox),
                new FrameworkPropertyMetadata(typeof(ContentHintBox))
                );
        }

        /// <summary>
        /// 圆角属性
        /// </summary>
        public CornerRadius CornerRadius
        {
            // No metadata is registered, so the radius starts at zero on every corner.
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        /// <summary>
        /// 圆角属性
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(
            nameof(CornerRadius),
            typeof(CornerRadius),
            typeof(ContentHintBox)
        );

        /// <summary>
        /// 小提示信息内容。
        /// </summary>
        public string? Hint
        {
            // The cast passes null through, so an unset hint reads as null.
            get => (string)GetValue(HintProperty);
            set => SetValue(HintProperty, value);
        }

        /// <summary>
        /// Hint property.
        /// </summary>
        public static readonly DependencyProperty HintProperty = DependencyProperty.Register(
            nameof(Hint),
            typeof(string),
            typeof(ContentHintBox)
            );

        /// <summary>
        /// 小提示距离 Content 一定可以偏移设置。
        /// </summary>
        public Thickness HintMargin
        {
            // Starts as a zero Thickness, since no default is registered.
            get => (Thickness)GetValue(HintMarginProperty);
            set => SetValue(HintMarginProperty, value);
        }

        /// <summary>
        /// HintMargin Property.
        /// </summary>
        public static readonly DependencyProperty HintMarginProperty = DependencyProperty.Register(
            nameof(HintMargin),
            typeof(Thickness),
            typeof(ContentHintBox)
            );

        /// <summary>
        /// DisabledOpacity property.
        /// 就是一个透明度，如果控件不可用的时候变透明，注意阴影边缘变化即可。
        /// </summary>
        public double DisabledOpacity
        {
            // Defaults to 0.4 through the metadata below; this class only stores the value.
            get => (double)GetValue(DisabledOpacityProperty);
            set => SetValue(DisabledOpacityProperty, value);
        }

        /// <summary>
        /// DisabledOpacity.
        /// </summary>
        public static readonly DependencyProperty DisabledOpacityProperty = DependencyProperty.Register(
            nameof(DisabledOpacity),
            typeof(double),
            typeof(ContentHintBox),
            new PropertyMetadata(0.4)
            );
    }
}
