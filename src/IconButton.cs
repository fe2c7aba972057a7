/*
 * Declares a WPF button control that holds four brushes and four geometries, one each for the
 * normal, hover, pressed and disabled looks. Each value is stored in a dependency property, so it
 * can be set in XAML, bound, styled or animated. All eight properties are registered once in the
 * static constructor, and the instance properties only read and write those registered slots.
 * Base-class behavior comes from ImageButtonBase.
 */
using System.Windows;
using System.Windows.Media;

namespace Sytazo.GurnetUI.Controls;

public class IconButton : ImageButtonBase
{
    /// <summary>
    /// The static readonly fields have no initializers, so this constructor is where they get their
    /// values. The runtime runs it before the type's first use, so code outside the class never
    /// sees them as null.
    /// </summary>
    static IconButton()
    {
        // Each registration uses a null default, so a state with nothing set draws no brush until
        // a style, binding or local value supplies one. AffectsRender calls for a redraw when the
        // whole brush is replaced. SubPropertiesDoNotAffectRender means that changing a property
        // inside the same brush instance, such as a color, does not trigger that redraw through
        // this property.
        FillProperty = DependencyProperty.Register(
            nameof(Fill), typeof(Brush), typeof(IconButton),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));
        HoverFillProperty = DependencyProperty.Register(
            nameof(HoverFill), typeof(Brush), typeof(IconButton),
             new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));
        PressedFillProperty = DependencyProperty.Register(
            nameof(PressedFill), typeof(Brush), typeof(IconButton),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));
        DisabledFillProperty = DependencyProperty.Register(
            nameof(DisabledFill), typeof(Brush), typeof(IconButton),
             new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));
        // The four geometry properties mirror the brush ones: a null default and the same render
        // flags.
        DataProperty = DependencyProperty.Register(
            nameof(Data), typeof(Geometry), typeof(IconButton),
             new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));
        HoverDataProperty = DependencyProperty.Register(
            nameof(HoverData), typeof(Geometry), typeof(IconButton),
             new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));
        PressedDataProperty = DependencyProperty.Register(
            nameof(PressedData), typeof(Geometry), typeof(IconButton),
             new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));
        DisabledDataProperty = DependencyProperty.Register(
            nameof(DisabledData), typeof(Geometry), typeof(IconButton),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));
        // Points the default style key at this type, so WPF looks up the theme style keyed to
        // IconButton instead of inheriting the base class's style.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(IconButton), new FrameworkPropertyMetadata(typeof(IconButton)));
    }

    /// <summary>
    /// These wrappers only forward to GetValue and SetValue. XAML and bindings can set the
    /// dependency property directly without calling the setter, so any logic added here would be
    /// skipped.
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
    /// These are the identifiers that bindings, styles and triggers use to reach each value.
    /// </summary>
    public static readonly DependencyProperty FillProperty;
    public static readonly DependencyProperty HoverFillProperty;
    public static readonly DependencyProperty PressedFillProperty;
    public static readonly DependencyProperty DisabledFillProperty;

    public static readonly DependencyProperty DataProperty;
    public static readonly DependencyProperty HoverDataProperty;
    public static readonly DependencyProperty PressedDataProperty;
    public static readonly DependencyProperty DisabledDataProperty;
}
