/*
 * Hosts toasts over an adorned element in two StackPanels, one aligned to the top and one to the
 * bottom, which are the adorner's only visual children. Toasts enter through AddToast and leave
 * when their close button fires or when Tick finds them older than the duration fixed at
 * construction. The caller drives Tick repeatedly and uses GetToastChildrenCount to decide when
 * the adorner can go.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Sytazo.GurnetUI.Controls;

internal class ToastAdorner : Adorner
{
    private readonly StackPanel _topArea;

    private readonly StackPanel _bottomArea;

    /// <summary>
    /// Lifetime in milliseconds, compared with each toast's age in Tick; it cannot change after
    /// construction.
    /// </summary>
    private readonly double _duration;

    public ToastAdorner(UIElement adornedElement, double duration)
        : base(adornedElement)
    {
        _duration = duration;

        _topArea = new StackPanel { VerticalAlignment = VerticalAlignment.Top };
        _bottomArea = new StackPanel { VerticalAlignment = VerticalAlignment.Bottom };

        // Registering both panels here, together with GetVisualChild and VisualChildrenCount, is
        // what lets them render inside the adorner.
        AddVisualChild(_topArea);
        AddVisualChild(_bottomArea);
    }

    private UIElementCollection TopToastChildren => _topArea.Children;

    private UIElementCollection BottomToastChildren => _bottomArea.Children;


    public void SetToastArea(double toastAreaTop, double toastAreaBottom)
    {
        // Offsets only the edge each panel is aligned to: with top 40 and bottom 128 the top stack
        // starts 40 units down and the bottom stack ends 128 units above the bottom edge.
        _topArea.Margin = new Thickness(0, toastAreaTop, 0, 0);
        _bottomArea.Margin = new Thickness(0, 0, 0, toastAreaBottom);
    }

    public void AddToast(Toast toast, ToastArea toastArea)
    {
        switch (toastArea)
        {
            case ToastArea.Top:
                TopToastChildren.Add(toast);
                break;
            case ToastArea.Bottom:
                BottomToastChildren.Add(toast);
                break;
            // Any value other than Top falls back to the bottom area.
            default:
                BottomToastChildren.Add(toast);
                break;
        }

        // Removing before adding keeps a single subscription even if the same toast is passed in
        // twice.
        toast.CloseButtonClick -= ToastOnCloseButtonClick;
        toast.CloseButtonClick += ToastOnCloseButtonClick;
    }

    /// <summary>
    /// Toasts in both areas are unsubscribed before both are cleared.
    /// </summary>
    public void CloseAllToasts()
    {
        foreach (UIElement item in _topArea.Children.Cast<UIElement>().Concat(_bottomArea.Children.Cast<UIElement>()))
        {
            if (item is Toast toast)
            {
                toast.CloseButtonClick -= ToastOnCloseButtonClick;
            }
        }

        TopToastChildren.Clear();
        BottomToastChildren.Clear();
    }

    public void Tick()
    {
        // Expired items are collected first and removed afterwards, because removing from a
        // UIElementCollection while enumerating it invalidates the enumeration.
        var needRemoveToasts = new List<UIElement>();

        needRemoveToasts.AddRange(GetNeedRemoveItems(TopToastChildren));
        needRemoveToasts.AddRange(GetNeedRemoveItems(BottomToastChildren));

        foreach (UIElement toast in needRemoveToasts)
        {
            RemoveToast(toast);
        }
    }

    private void ToastOnCloseButtonClick(object sender, RoutedEventArgs e)
    {
        if (sender is not Toast toast)
        {
            return;
        }

        toast.CloseButtonClick -= ToastOnCloseButtonClick;

        RemoveToast(toast);
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        _topArea.Arrange(new Rect(finalSize));
        _bottomArea.Arrange(new Rect(finalSize));

        return finalSize; // 返回最终大小.
    }

    protected override Visual GetVisualChild(int index)
    {
        // Index 0 is the top area and any other index the bottom area; VisualChildrenCount of 2
        // bounds the indices WPF asks for.
        return index == 0 ? _topArea : _bottomArea;
    }

    protected override int VisualChildrenCount => 2;

    public int GetToastChildrenCount()
    {
        return TopToastChildren.Count + BottomToastChildren.Count;
    }

    private List<UIElement> GetNeedRemoveItems(UIElementCollection collection)
    {
        var needRemoveToasts = new List<UIElement>();

        foreach (UIElement toast in collection)
        {
            // A child that is not a Toast has no creation time, so it is dropped on the first
            // tick.
            if (toast is not Toast actualToast)
            {
                needRemoveToasts.Add(toast);
                continue;
            }

            var deltaMilliseconds = (DateTime.Now - actualToast.CreateTime).TotalMilliseconds;

            // The comparison is strict: with a 5000 ms duration a toast aged exactly 5000 ms waits
            // for the next tick, while one aged 5200 ms is removed now.
            if (deltaMilliseconds > _duration)
            {
                actualToast.CloseButtonClick -= ToastOnCloseButtonClick;
                needRemoveToasts.Add(actualToast);
            }
        }

        return needRemoveToasts;
    }


    private void RemoveToast(UIElement toast)
    {
        if (TopToastChildren.Contains(toast))
        {
            TopToastChildren.Remove(toast);
        }

        if (BottomToastChildren.Contains(toast))
        {
            BottomToastChildren.Remove(toast);
        }
    }
}
