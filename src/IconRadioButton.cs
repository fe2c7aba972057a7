/*
 * Defines a radio-button control with per-state icon brushes and geometries, extending
 * ImageRadioButtonBase. Each property is not newly registered: AddOwner attaches this type to
 * dependency properties already declared on IconButton (normal, hover, pressed and disabled
 * states) and IconToggleButton (checked states). The CLR wrappers only forward to GetValue and
 * SetValue on those shared identifiers. The static constructor points the default style key at
 * this type, so WPF looks up a theme style for IconRadioButton rather than reusing the base
 * class's style.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Sytazo.GurnetUI.Controls
{
    public class IconRadioButton : ImageRadioButtonBase
    {
        #region 类型为Image 可作为图片来显示的控件
        //正常状态填充
        public static readonly DependencyProperty FillProperty = IconButton.FillProperty.AddOwner(typeof(IconRadioButton));
        //鼠标移动到这个行为上属性
        public static readonly DependencyProperty HoverFillProperty = IconButton.HoverFillProperty.AddOwner(typeof(IconRadioButton));
        //按下后的属性
        public static readonly DependencyProperty PressedFillProperty = IconButton.PressedFillProperty.AddOwner(typeof(IconRadioButton));
        //不可用
        public static readonly DependencyProperty DisabledFillProperty = IconButton.DisabledFillProperty.AddOwner(typeof(IconRadioButton));
        //激活（正常）
        public static readonly DependencyProperty CheckedFillProperty = IconToggleButton.CheckedFillProperty.AddOwner(typeof(IconRadioButton));
        //激活（鼠标移动到这个行为上）
        public static readonly DependencyProperty CheckedHoverFillProperty = IconToggleButton.CheckedHoverFillProperty.AddOwner(typeof(IconRadioButton));
        //激活（不可用）
        public static readonly DependencyProperty CheckedDisabledFillProperty = IconToggleButton.CheckedDisabledFillProperty.AddOwner(typeof(IconRadioButton));


        //正常状态图象
        public static readonly DependencyProperty DataProperty = IconButton.DataProperty.AddOwner(typeof(IconRadioButton));
        //鼠标移动到这个行为上图象
        public static readonly DependencyProperty HoverDataProperty = IconButton.HoverDataProperty.AddOwner(typeof(IconRadioButton));
        //按下后的图象
        public static readonly DependencyProperty PressedDataProperty = IconButton.PressedDataProperty.AddOwner(typeof(IconRadioButton));
        //当控件为不可用时显示的图象
        public static readonly DependencyProperty DisabledDataProperty = IconButton.DisabledDataProperty.AddOwner(typeof(IconRadioButton));
        //ImageButton被激活正常状态，前景图象
        public static readonly DependencyProperty CheckedDataProperty = IconToggleButton.CheckedDataProperty.AddOwner(typeof(IconRadioButton));
        //ImageButton被激活，并鼠标移动到这个行为上，前景图象。当激活后，就直接使用激活前景图象来表示了，无再使用正常状态的Data属性
        public static readonly DependencyProperty CheckedHoverDataProperty = IconToggleButton.CheckedHoverDataProperty.AddOwner(typeof(IconRadioButton));
        //ImageButton被激活，并不可用，前景图象。当激活后，就直接使用激活前景图象来表示了，无再使用正常状态的Data属性
        public static readonly DependencyProperty CheckedDisabledDataProperty = IconToggleButton.CheckedDisabledDataProperty.AddOwner(typeof(IconRadioButton));
        #endregion
        /// <summary>
        /// Static field initializers run before this body, so every AddOwner call above has
        /// completed by the time the style key is overridden.
        /// </summary>
        static IconRadioButton()
        {

            // Without this override the control would keep the base class's default style key and
            // be drawn with that style, not one defined for IconRadioButton.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(IconRadioButton), new FrameworkPropertyMetadata(typeof(IconRadioButton)));
        }

        #region 类型为Image 可作为图片来显示的控件

        //正常状态填充
        public Brush Fill
        {
            // GetValue returns the effective value after local values, styles, bindings and
            // defaults are resolved; the cast expects the shared property to hold a Brush or null.
            get => (Brush)GetValue(FillProperty);
            set => SetValue(FillProperty, value);
        }

        //鼠标移动到这个行为上属性
        public Brush HoverFill
        {
            get => (Brush)GetValue(HoverFillProperty);
            set => SetValue(HoverFillProperty, value);
        }

        //按下后的属性
        public Brush PressedFill
        {
            get => (Brush)GetValue(PressedFillProperty);
            set => SetValue(PressedFillProperty, value);
        }

        //不可用
        public Brush DisabledFill
        {
            get => (Brush)GetValue(DisabledFillProperty);
            set => SetValue(DisabledFillProperty, value);
        }

        //激活（正常）
        public Brush CheckedFill
        {
            // Like the other wrappers, this reads the IconToggleButton-owned property, so a value
            // set through either class's identifier shows up here.
            get => (Brush)GetValue(CheckedFillProperty);
            set => SetValue(CheckedFillProperty, value);
        }

        //激活（鼠标移动到这个行为上）
        public Brush CheckedHoverFill
        {
            get => (Brush)GetValue(CheckedHoverFillProperty);
            set => SetValue(CheckedHoverFillProperty, value);
        }

        //激活（不可用）
        public Brush CheckedDisabledFill
        {
            get => (Brush)GetValue(CheckedDisabledFillProperty);
            set => SetValue(CheckedDisabledFillProperty, value);
        }

        //正常状态图象
        public Geometry Data
        {
            // Geometry wrappers follow the same pattern as the brushes: they hold the shape for
            // each state, while the Fill family holds its paint.
            get => (Geometry)GetValue(DataProperty);
            set => SetValue(DataProperty, value);
        }

        //鼠标移动到这个行为上图象
        public Geometry HoverData
        {
            get => (Geometry)GetValue(HoverDataProperty);
            set => SetValue(HoverDataProperty, value);
        }

        //按下后的图象
        public Geometry PressedData
        {
            get => (Geometry)GetValue(PressedDataProperty);
            set => SetValue(PressedDataProperty, value);
        }

        //当控件为不可用时显示的图象
        public Geometry DisabledData
        {
            get => (Geometry)GetValue(DisabledDataProperty);
            set => SetValue(DisabledDataProperty, value);
        }

        //ImageButton被激活正常状态，前景图象
        public Geometry CheckedData
        {
            // This reads the property shared with IconToggleButton, so per-instance values set on
            // this control are independent of values set on toggle buttons.
            get => (Geometry)GetValue(CheckedDataProperty);
            set => SetValue(CheckedDataProperty, value);
        }

        //ImageButton被激活，并鼠标移动到这个行为上，前景图象。当激活后，就直接使用激活前景图象来表示了，无再使用正常状态的Data属性
        public Geometry CheckedHoverData
        {
            get => (Geometry)GetValue(CheckedHoverDataProperty);
            set => SetValue(CheckedHoverDataProperty, value);
        }

        //ImageButton被激活，并不可用，前景图象。当激活后，就直接使用激活前景图象来表示了，无再使用正常状态的Data属性
        public Geometry CheckedDisabledData
        {
            get => (Geometry)GetValue(CheckedDisabledDataProperty);
            set => SetValue(CheckedDisabledDataProperty, value);
        }
        #endregion
    }
}
