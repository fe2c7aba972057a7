using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Sytazo.GurnetUI.Controls;

/// <summary>
/// A message shown by ToastService over an element until its duration passes or its close button
/// is clicked.
/// </summary>
[TemplatePart(Name = PartCloseButton, Type = typeof(ButtonBase))]
public class Toast : Control
{
    private const string PartCloseButton = "PART_CloseButton";

    /// <summary>
    /// Message property.
    /// </summary>
    public static readonly DependencyProperty MessageProperty = DependencyProperty.Register(
        nameof(Message),
        typeof(string),
        typeof(Toast));

    /// <summary>
    /// IsCloseButtonVisible property.
    /// </summary>
    public static readonly DependencyProperty IsCloseButtonVisibleProperty = DependencyProperty.Register(
        nameof(IsCloseButtonVisible),
        typeof(bool),
        typeof(Toast),
        new PropertyMetadata(false));

    private ButtonBase? _closeButton;

    /// <summary>
    /// Makes the theme style keyed by this type apply instead of Control's.
    /// </summary>
    static Toast()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(Toast), new FrameworkPropertyMetadata(typeof(Toast)));
    }

    /// <summary>
    /// Raised with this toast as sender when the template's close button is clicked.
    /// </summary>
    public event RoutedEventHandler? CloseButtonClick;

    /// <summary>
    /// The text the toast shows.
    /// </summary>
    public string? Message
    {
        get => (string?)GetValue(MessageProperty);
        set => SetValue(MessageProperty, value);
    }

    /// <summary>
    /// Whether the close button is shown.
    /// </summary>
    public bool IsCloseButtonVisible
    {
        get => (bool)GetValue(IsCloseButtonVisibleProperty);
        set => SetValue(IsCloseButtonVisibleProperty, value);
    }

    /// <summary>
    /// When the toast was constructed; its age is measured from here.
    /// </summary>
    public DateTime CreateTime { get; } = DateTime.Now;

    /// <inheritdoc />
    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        if (_closeButton is not null)
        {
            _closeButton.Click -= CloseButtonOnClick;
        }

        _closeButton = GetTemplateChild(PartCloseButton) as ButtonBase;

        if (_closeButton is not null)
        {
            _closeButton.Click += CloseButtonOnClick;
        }
    }

    private void CloseButtonOnClick(object sender, RoutedEventArgs e)
    {
        CloseButtonClick?.Invoke(this, e);
    }
}
