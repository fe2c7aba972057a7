namespace Sytazo.GurnetUI.Controls;

/// <summary>
/// The stack of the toast adorner that a toast is added to.
/// </summary>
public enum ToastArea
{
    /// <summary>
    /// The stack anchored at the top of the adorned element.
    /// </summary>
    Top,

    /// <summary>
    /// The stack anchored at the bottom of the adorned element.
    /// </summary>
    Bottom,
}
