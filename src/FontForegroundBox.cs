/*
 * A WPF control that exposes a Fill brush as a dependency property and gets its look from a
 * default style keyed to its own type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Sytazo.GurnetUI.Controls;

public class FontForegroundBox : Control
{
    /// <summary>
    /// Fill stays null until a style, binding or caller sets a brush.
    /// </summary>
    public static readonly DependencyProperty FillProperty = DependencyProperty.Register("Fill", typeof(Brush), typeof(FontForegroundBox), new PropertyMetadata((object)null));

    public Brush Fill
    {
        get
        {
            return (Brush)GetValue(FillProperty);
        }
        set
        {
            SetValue(FillProperty, value);
        }
    }

    static FontForegroundBox()
    {
        // This makes WPF look up a default style keyed to FontForegroundBox rather than the
        // Control base style.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(FontForegroundBox), new FrameworkPropertyMetadata(typeof(FontForegroundBox)));
    }
}
