/*
 * Declares a WPF toggle button that stores one set of icon fills (Brush) and one set of icon
 * shapes (Geometry), each with a value per visual state. The static constructor builds all the
 * dependency properties before any instance exists. Normal, hover, pressed and disabled values
 * reuse the identifiers that IconButton registered, while the checked values are registered only
 * on this class. The class reads none of these values itself; they are stored for the control's
 * style and template.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Sytazo.GurnetUI.Controls
{
    /// <summary>
    /// 图标切换按钮
    /// </summary>
    public class IconToggleButton : ImageToggleButtonBase
    {
        #region 静态构造函数

        /// <summary>
        /// The static fields below have no initializers, so this constructor is their only
        /// assignment. It must set every one of them before WPF or XAML code resolves a property by
        /// name on this type.
        /// </summary>
        static IconToggleButton()
        {
            // AddOwner with no metadata argument reuses IconButton's identifier and its registered
            // metadata, such as default value and options. Reading IconButton.FillProperty also
            // makes IconButton run its own static setup first, so the source identifier exists
            // here.
            FillProperty = IconButton.FillProperty.AddOwner(typeof(IconToggleButton));
            HoverFillProperty = IconButton.HoverFillProperty.AddOwner(typeof(IconToggleButton));
            PressedFillProperty = IconButton.PressedFillProperty.AddOwner(typeof(IconToggleButton));
            DisabledFillProperty = IconButton.DisabledFillProperty.AddOwner(typeof(IconToggleButton));

            // The checked fill is new to this class. Its default of default(Brush) is null, so it
            // holds no brush until one is set. AffectsRender redraws the control when a different
            // brush is assigned. SubPropertiesDoNotAffectRender means a change inside the same
            // brush instance, such as its color, does not cause that redraw through this property.
            CheckedFillProperty = DependencyProperty.Register(
                nameof(CheckedFill),
                typeof(Brush),
                typeof(IconToggleButton),
                new FrameworkPropertyMetadata(default,
                    FrameworkPropertyMetadataOptions.AffectsRender |
                    FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

            CheckedHoverFillProperty = DependencyProperty.Register(
                nameof(CheckedHoverFill),
                typeof(Brush),
                typeof(IconToggleButton),
                new FrameworkPropertyMetadata(default,
                    FrameworkPropertyMetadataOptions.AffectsRender |
                    FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

            CheckedDisabledFillProperty = DependencyProperty.Register(
                nameof(CheckedDisabledFill),
                typeof(Brush),
                typeof(IconToggleButton),
                new FrameworkPropertyMetadata(default,
                    FrameworkPropertyMetadataOptions.AffectsRender |
                    FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

            // The geometry properties follow the same split as the fills. Shared states come from
            // IconButton through AddOwner, and a style written for either control can use the same
            // property names.
            DataProperty = IconButton.DataProperty.AddOwner(typeof(IconToggleButton));
            HoverDataProperty = IconButton.HoverDataProperty.AddOwner(typeof(IconToggleButton));
            PressedDataProperty = IconButton.PressedDataProperty.AddOwner(typeof(IconToggleButton));
            DisabledDataProperty = IconButton.DisabledDataProperty.AddOwner(typeof(IconToggleButton));

            // Checked geometries use the same metadata as the checked brushes. Assigning a new
            // Geometry redraws the control, but editing the existing geometry in place does not
            // cause a redraw through this property.
            CheckedDataProperty = DependencyProperty.Register(
                nameof(CheckedData),
                typeof(Geometry),
                typeof(IconToggleButton),
                new FrameworkPropertyMetadata(default,
                    FrameworkPropertyMetadataOptions.AffectsRender |
                    FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

            CheckedHoverDataProperty = DependencyProperty.Register(
                nameof(CheckedHoverData),
                typeof(Geometry),
                typeof(IconToggleButton),
                new FrameworkPropertyMetadata(default,
                    FrameworkPropertyMetadataOptions.AffectsRender |
                    FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

            CheckedDisabledDataProperty = DependencyProperty.Register(
                nameof(CheckedDisabledData),
                typeof(Geometry),
                typeof(IconToggleButton),
                new FrameworkPropertyMetadata(default,
                    FrameworkPropertyMetadataOptions.AffectsRender |
                    FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

            // Overriding the default style key makes WPF look for a style keyed by
            // typeof(IconToggleButton) rather than the one for the base class. Without it, the
            // control would get the inherited look, and a template written for these properties
            // would not be picked up.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(IconToggleButton), new FrameworkPropertyMetadata(typeof(IconToggleButton)));
        }

        #endregion

        #region 属性

        /// <summary>
        /// Bindings, styles and XAML set dependency properties through the identifier and not
        /// through this wrapper. Logic added to a setter here would therefore be skipped in those
        /// cases.
        /// </summary>
        public Brush Fill
        {
            get => (Brush)GetValue(FillProperty);
            set => SetValue(FillProperty, value);
        }
        public Brush HoverFill
        {
            get => (Brush)GetValue(HoverFillProperty);
            set => SetValue(HoverFillProperty, value);
        }
        public Brush PressedFill
        {
            get => (Brush)GetValue(PressedFillProperty);
            set => SetValue(PressedFillProperty, value);
        }
        public Brush DisabledFill
        {
            get => (Brush)GetValue(DisabledFillProperty);
            set => SetValue(DisabledFillProperty, value);
        }
        /// <summary>
        /// Holds the brush for the checked state. Until it is set, the getter returns null, because
        /// the registered default is null.
        /// </summary>
        public Brush CheckedFill
        {
            get => (Brush)GetValue(CheckedFillProperty);
            set => SetValue(CheckedFillProperty, value);
        }
        public Brush CheckedHoverFill
        {
            get => (Brush)GetValue(CheckedHoverFillProperty);
            set => SetValue(CheckedHoverFillProperty, value);
        }
        public Brush CheckedDisabledFill
        {
            get => (Brush)GetValue(CheckedDisabledFillProperty);
            set => SetValue(CheckedDisabledFillProperty, value);
        }

        /// <summary>
        /// Holds the shape for the normal state, using the metadata taken over from
        /// IconButton.DataProperty.
        /// </summary>
        public Geometry Data
        {
            get => (Geometry)GetValue(DataProperty);
            set => SetValue(DataProperty, value);
        }
        public Geometry HoverData
        {
            get => (Geometry)GetValue(HoverDataProperty);
            set => SetValue(HoverDataProperty, value);
        }
        public Geometry PressedData
        {
            get => (Geometry)GetValue(PressedDataProperty);
            set => SetValue(PressedDataProperty, value);
        }
        public Geometry DisabledData
        {
            get => (Geometry)GetValue(DisabledDataProperty);
            set => SetValue(DisabledDataProperty, value);
        }
        /// <summary>
        /// Holds the shape for the checked state. Its registered default is null, so no checked
        /// shape exists until one is assigned.
        /// </summary>
        public Geometry CheckedData
        {
            get => (Geometry)GetValue(CheckedDataProperty);
            set => SetValue(CheckedDataProperty, value);
        }
        public Geometry CheckedHoverData
        {
            get => (Geometry)GetValue(CheckedHoverDataProperty);
            set => SetValue(CheckedHoverDataProperty, value);
        }
        public Geometry CheckedDisabledData
        {
            get => (Geometry)GetValue(CheckedDisabledDataProperty);
            set => SetValue(CheckedDisabledDataProperty, value);
        }

        #endregion

        #region 依赖属性
        
        /// <summary>
        /// Each field stays null until the static constructor assigns it. Because C# runs that
        /// constructor before any static member of this type is first used, these fields are never
        /// read while still null.
        /// </summary>
        public static readonly DependencyProperty FillProperty;
        public static readonly DependencyProperty HoverFillProperty;
        public static readonly DependencyProperty PressedFillProperty;
        public static readonly DependencyProperty DisabledFillProperty;
        public static readonly DependencyProperty CheckedFillProperty;
        public static readonly DependencyProperty CheckedHoverFillProperty;
        public static readonly DependencyProperty CheckedDisabledFillProperty;

        public static readonly DependencyProperty DataProperty;
        public static readonly DependencyProperty HoverDataProperty;
        public static readonly DependencyProperty PressedDataProperty;
        public static readonly DependencyProperty DisabledDataProperty;
        public static readonly DependencyProperty CheckedDataProperty;
        public static readonly DependencyProperty CheckedHoverDataProperty;
        public static readonly DependencyProperty CheckedDisabledDataProperty;

        #endregion
    }
}
