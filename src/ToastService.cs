/*
 * Shows toasts over windows or elements by attaching one ToastAdorner per adorned element to its
 * adorner layer and tracking it in a concurrent map. Every ShowToast overload funnels into the
 * UIElement-and-Toast form, which finds or creates the adorner, refreshes its areas from the
 * static settings, adds the toast and starts a one-shot timer. Each timer tick hands every tracked
 * adorner's Tick to that element's dispatcher, removes adorners left empty, and restarts the timer
 * only while something is still tracked.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using System.Timers;
using Timer = System.Timers.Timer;

namespace Sytazo.GurnetUI.Controls;

public class ToastService : IDisposable
{
    /// <summary>
    /// Concurrent because the timer's Elapsed handler reads it on a thread-pool thread while
    /// ShowToast writes it on the UI thread.
    /// </summary>
    private readonly ConcurrentDictionary<UIElement, ToastAdorner> _toastAdorners = new();

    private readonly Timer _tickTimer;

    /// <summary>
    /// 默认的Toast显示持续时间
    /// </summary>
    public static double ToastDuration { get; set; } = 5000d;

    /// <summary>
    /// Static, so these offsets are shared by every service instance and are read again on each
    /// show.
    /// </summary>
    public static double ToastAreaTop { get; set; } = 40d;

    public static double ToastAreaBottom { get; set; } = 128d;

    public static double ToastMargin { get; set; } = 10d;

    public ToastService()
    {
        // AutoReset false makes each 500 ms interval fire once; the handler restarts it, so the
        // timer goes idle when nothing is tracked.
        _tickTimer = new Timer(500d)
        {
            AutoReset = false
        };

        _tickTimer.Elapsed += TickTimerOnElapsed;
    }

    /// <summary>
    /// A Window argument picks these overloads over the UIElement ones because Window is the more
    /// specific type; they redirect to the window's Content, since the UIElement overloads reject a
    /// Window.
    /// </summary>
    public void ShowToast(Window window, string message)
    {
        this.ShowToast(window, message, ToastArea.Top, ToastDuration, false);
    }

    public void ShowToast(Window window, Toast toast)
    {
        this.ShowToast(window, toast, ToastArea.Top, ToastDuration);
    }


    /// <summary>
    /// 控制Toast在通知栏中是否在顶部展示。
    /// </summary>
    public void ShowToast(Window window, string message, ToastArea toastArea, double duration, bool isCloseButtonVisible)
    {
        if (string.IsNullOrEmpty(message))
        {
            throw new ArgumentException("message cannot be null or empty", nameof(message));
        }

        Toast toast = CreateDefaultToast(message, isCloseButtonVisible);
        ShowToast(window, toast, toastArea, duration);
    }

    public void ShowToast(Window window, Toast toast, ToastArea toastArea, double duration)
    {
        if (window.Content is not UIElement rootElement)
        {
            throw new NullReferenceException("未找到元素对应的Window承载内容，无法显示Toast.");
        }

        ShowToast(rootElement, toast, toastArea, duration);
    }

    public void ShowToast(UIElement adornedElement, string message)
    {
        ShowToast(adornedElement, message, ToastArea.Top, ToastDuration, false);
    }

    public void ShowToast(UIElement adornedElement, Toast toast)
    {
        ShowToast(adornedElement, toast, ToastArea.Top, ToastDuration);
    }

    public void ShowToast(UIElement adornedElement, string message, ToastArea toastArea, double duration, bool isCloseButtonVisible)
    {
        if (adornedElement is Window)
        {
            throw new ArgumentException("AdornedElement cannot be Window", nameof(adornedElement));
        }

        if (string.IsNullOrEmpty(message))
        {
            throw new ArgumentException("message cannot be null or empty", nameof(message));
        }

        Toast toast = CreateDefaultToast(message, isCloseButtonVisible);
        ShowToast(adornedElement, toast, toastArea, duration);
    }

    public void ShowToast(UIElement adornedElement, Toast toast, ToastArea toastArea, double duration)
    {
        if (adornedElement is Window)
        {
            throw new ArgumentException("AdornedElement cannot be Window", nameof(adornedElement));
        }

        AdornerLayer? adornerLayer = AdornerLayer.GetAdornerLayer(adornedElement);

        if (adornerLayer != null)
        {
            // Reuses an adorner already on the element, so a later call's duration is not applied
            // and the first duration stays in force for that element.
            ToastAdorner adorner = adornerLayer.GetAdorners(adornedElement)?.FirstOrDefault(x => x is ToastAdorner) as ToastAdorner;

            if (adorner is null)
            {
                adorner = new ToastAdorner(adornedElement, duration);
                adornerLayer.Add(adorner);
            }

            // Re-registers the element every time, which restores ticking after CloseToasts
            // dropped it.
            _toastAdorners.AddOrUpdate(adornedElement, adorner, (_, _) => adorner);

            adorner.SetToastArea(ToastAreaTop, ToastAreaBottom);

            adorner.AddToast(toast, toastArea);

            _tickTimer.Start();
        }
        else
        {
            throw new NullReferenceException("未找到元素对应的AdornerLayer，无法显示Toast.");
        }
    }

    public void CloseToasts(Window window)
    {
        if (window.Content is UIElement rootElement)
        {
            CloseToasts(rootElement);
        }
    }

    public void CloseToasts(UIElement adornedElement)
    {
        // Dropping the element from tracking first lets the timer stop once nothing remains, even
        // when the element has left the visual tree and has no adorner layer.
        _toastAdorners.TryRemove(adornedElement, out _);

        AdornerLayer? adornerLayer = AdornerLayer.GetAdornerLayer(adornedElement);

        if (adornerLayer == null)
        {
            return;
        }

        Adorner[] adorners = adornerLayer.GetAdorners(adornedElement);

        if (adorners is null)
        {
            return;
        }

        foreach (Adorner adorner in adorners)
        {
            if (adorner is not ToastAdorner toastAdorner)
            {
                continue;
            }

            toastAdorner.CloseAllToasts();

            adornerLayer.Remove(adorner);
        }
    }

    protected virtual Toast CreateDefaultToast(string message, bool isCloseButtonVisible)
    {
        // Virtual so a subclass can build its own toast; the bottom margin of ToastMargin, 10 by
        // default, spaces toasts stacked in one area.
        return new Toast
        {
            Message = message,
            IsCloseButtonVisible = isCloseButtonVisible,
            HorizontalAlignment = HorizontalAlignment.Center,
            Margin = new Thickness(0, 0, 0, ToastMargin),
        };
    }

    private void TickTimerOnElapsed(object sender, ElapsedEventArgs e)
    {
        // The snapshot keeps the loop stable while entries change, and the adorner work is queued
        // to each element's dispatcher because this handler runs off the UI thread.
        KeyValuePair<UIElement, ToastAdorner>[] snapshot = _toastAdorners.ToArray();

        for (int i = 0; i < snapshot.Length; i++)
        {
            KeyValuePair<UIElement, ToastAdorner> pair = snapshot[i];
            UIElement uiElement = pair.Key;

            uiElement.Dispatcher.InvokeAsync(() =>
            {
                ToastAdorner toastAdorner = pair.Value;
                toastAdorner.Tick();

                if (toastAdorner.GetToastChildrenCount() == 0)
                {
                    CloseToasts(uiElement);
                }
            });
        }

        // This check runs before the queued callbacks, so after the last toast expires the timer
        // restarts once more; that next tick finds the map empty and leaves the timer stopped.
        if (_toastAdorners.Any())
        {
            _tickTimer.Start();
        }
    }
    
    /// <summary>
    /// Releases only the timer; adorners already attached stay in their layers.
    /// </summary>
    public void Dispose()
    {
        _tickTimer.Dispose();
    }
}
