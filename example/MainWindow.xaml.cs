using System;
using System.Windows;
using Sytazo.GurnetUI.Controls;

namespace Example;

/// <summary>
/// Shows every control of the library and toasts the text box's text over the window.
/// </summary>
public partial class MainWindow : Window
{
    private readonly ToastService _toastService = new();

    /// <summary>
    /// Builds the window; its toast service is disposed when the window closes.
    /// </summary>
    public MainWindow()
    {
        InitializeComponent();
        Closed += (_, _) => _toastService.Dispose();
    }

    private void ShowToastClick(object sender, RoutedEventArgs e)
    {
        try
        {
            _toastService.ShowToast(this, Message.Text, ToastArea.Top, ToastService.ToastDuration, true);
        }
        catch (ArgumentException exception)
        {
            // The service refuses an empty message.
            MessageBox.Show(this, exception.Message);
        }
    }

    private void CloseToastsClick(object sender, RoutedEventArgs e)
    {
        _toastService.CloseToasts(this);
    }
}
