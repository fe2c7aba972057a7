/*
 * Shows an audio peak as a bar of ItemsCount cells. One cell is the template's original item part;
 * the other ItemsCount minus one are Borders that the control adds to the template's UniformGrid.
 * UpdateItemsHost sizes the grid and adds or removes Borders to match ItemsCount. UpdateItems then
 * paints the leading share of cells, original item first, with TrackBrush and the rest with
 * IndicatorBrush. Both run from OnApplyTemplate and on each ItemsCount change, while an AudioPeak
 * change only repaints; before a template is applied the parts are null, so these calls do
 * nothing.
 */
namespace Sytazo.GurnetUI.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Media;

    /// <summary>
    /// 音频峰值控件
    /// </summary>
    [TemplatePart(Name = PartItemsHost, Type = typeof(UniformGrid))]
    [TemplatePart(Name = PartOriginalItem, Type = typeof(Grid))]
    public class AudioPeakBox : Control
    {
        /// <summary>
        /// Named part that holds the generated cells; UpdateItemsHost sets its Columns or Rows and
        /// fills its Children.
        /// </summary>
        private const string PartItemsHost = "PART_UniformGrid";

        /// <summary>
        /// Named part for the single cell the template supplies; it counts as the first cell of the
        /// meter and lights before any grid child.
        /// </summary>
        private const string PartOriginalItem = "PART_OriginalItem";

        /// <summary>
        /// 轨道笔刷
        /// </summary>
        public static readonly DependencyProperty TrackBrushProperty = DependencyProperty.Register(
            nameof(TrackBrush),
            typeof(Brush),
            typeof(AudioPeakBox),
            new PropertyMetadata(Brushes.Green));

        /// <summary>
        /// 轨道笔刷
        /// </summary>
        public Brush TrackBrush
        {
            // Read only when painting, so a new value shows the next time UpdateItems runs.
            get => (Brush)GetValue(TrackBrushProperty);
            set => SetValue(TrackBrushProperty, value);
        }

        /// <summary>
        /// 指示笔刷
        /// </summary>
        public static readonly DependencyProperty IndicatorBrushProperty = DependencyProperty.Register(
            nameof(IndicatorBrush),
            typeof(Brush),
            typeof(AudioPeakBox),
            new PropertyMetadata(Brushes.LightGray));

        /// <summary>
        /// 指示笔刷
        /// </summary>
        public Brush IndicatorBrush
        {
            // Generated cells are bound to this brush, and UpdateItems also sets it on unlit
            // cells, so it colours every cell the peak does not reach.
            get => (Brush)GetValue(IndicatorBrushProperty);
            set => SetValue(IndicatorBrushProperty, value);
        }

        /// <summary>
        /// 单个项目宽度
        /// </summary>
        public static readonly DependencyProperty ItemWidthProperty = DependencyProperty.Register(
            nameof(ItemWidth),
            typeof(double),
            typeof(AudioPeakBox),
            new PropertyMetadata(3d));

        /// <summary>
        /// 单个项目宽度
        /// </summary>
        public double ItemWidth
        {
            // Bound to the Width of each generated cell when Orientation is Horizontal; the cell
            // is centred in its column.
            get => (double)GetValue(ItemWidthProperty);
            set => SetValue(ItemWidthProperty, value);
        }

        /// <summary>
        /// 单个项目高度
        /// </summary>
        public static readonly DependencyProperty ItemHeightProperty = DependencyProperty.Register(
            nameof(ItemHeight),
            typeof(double),
            typeof(AudioPeakBox),
            new PropertyMetadata(3d));

        /// <summary>
        /// 单个项目高度
        /// </summary>
        public double ItemHeight
        {
            // Bound to the Height of each generated cell when Orientation is Vertical; the cell is
            // centred in its row.
            get => (double)GetValue(ItemHeightProperty);
            set => SetValue(ItemHeightProperty, value);
        }

        /// <summary>
        /// 项目圆角半径
        /// </summary>
        public static readonly DependencyProperty ItemCornerRadiusProperty = DependencyProperty.Register(
            nameof(ItemCornerRadius),
            typeof(CornerRadius),
            typeof(AudioPeakBox));

        /// <summary>
        /// 项目圆角半径
        /// </summary>
        public CornerRadius ItemCornerRadius
        {
            // Bound to the CornerRadius of every generated cell; with no metadata it starts at
            // zero on each corner.
            get => (CornerRadius)GetValue(ItemCornerRadiusProperty);
            set => SetValue(ItemCornerRadiusProperty, value);
        }

        /// <summary>
        /// 控间布局方向
        /// </summary>
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register(
            nameof(Orientation),
            typeof(Orientation),
            typeof(AudioPeakBox));

        /// <summary>
        /// 控间布局方向
        /// </summary>
        public Orientation Orientation
        {
            // Defaults to Horizontal since no metadata is given. Horizontal sets the grid's
            // Columns and binds cell Width; otherwise Rows and Height are used.
            get => (Orientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        /// <summary>
        /// 项目计数
        /// </summary>
        public static readonly DependencyProperty ItemsCountProperty = DependencyProperty.Register(
            nameof(ItemsCount),
            typeof(int),
            typeof(AudioPeakBox),
            new PropertyMetadata(1, ItemsCountChangedCallback),
            ValidateItemsCountValueCallback);

        /// <summary>
        /// Rejects zero and negative counts, so ItemsCount is at least 1 and the grid needs zero or
        /// more children; WPF throws on a SetValue that fails this check instead of storing it.
        /// </summary>
        private static bool ValidateItemsCountValueCallback(object value)
        {
            return (int)value > 0;
        }

        /// <summary>
        /// Once the template is applied, a new count resizes the grid and redraws the peak.
        /// </summary>
        private static void ItemsCountChangedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (obj is not AudioPeakBox own)
            {
                return;
            }

            // Resizing must come first, because UpdateItems derives the cell total from the grid's
            // child count. The stored AudioPeak is repainted here without the 0.01 threshold.
            own.UpdateItemsHost(own.ItemsHost);
            own.UpdateItems(own.ItemsHost, own.AudioPeak);
        }

        /// <summary>
        /// 项目计数
        /// </summary>
        public int ItemsCount
        {
            get => (int)GetValue(ItemsCountProperty);
            set => SetValue(ItemsCountProperty, value);
        }

        /// <summary>
        /// 音频峰值
        /// </summary>
        public static readonly DependencyProperty AudioPeakProperty = DependencyProperty.Register(
            nameof(AudioPeak),
            typeof(float),
            typeof(AudioPeakBox),
            new PropertyMetadata(0f, AudioPeakChangedCallback));

        /// <summary>
        /// Repaints only for an in-range peak that differs enough from what is on screen. Example:
        /// drawn 0.50, a new 0.505 is skipped, while a new 0.52 repaints.
        /// </summary>
        private static void AudioPeakChangedCallback(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (obj is not AudioPeakBox own)
            {
                return;
            }

            var newValue = (float)e.NewValue;

            // Values outside 0 to 1 are ignored rather than clamped, and the meter keeps its last
            // state. A change under 0.01 from the last drawn peak is not redrawn.
            if (newValue < 0 || newValue > 1 || Math.Abs(newValue - own._lastDrawnPeak) < 0.01)
            {
                return;
            }

            own.UpdateItems(own.ItemsHost, newValue);
        }

        /// <summary>
        /// 音频峰值
        /// </summary>
        public float AudioPeak
        {
            get => (float)GetValue(AudioPeakProperty);
            set => SetValue(AudioPeakProperty, value);
        }

        /// <summary>
        /// Looked up on every read, so it stays null until a template with this part is applied,
        /// and it follows a replaced template.
        /// </summary>
        private UniformGrid? ItemsHost => GetTemplateChild(PartItemsHost) as UniformGrid;

        /// <summary>
        /// Looked up on every read like ItemsHost; null without an applied template that has this
        /// part.
        /// </summary>
        private Grid? OriginalItem => GetTemplateChild(PartOriginalItem) as Grid;

        /// <summary>
        /// The peak that UpdateItems last drew, against which a new peak is compared.
        /// </summary>
        private float _lastDrawnPeak;

        /// <summary>
        /// Points DefaultStyleKey at this type so WPF finds the theme style, and with it the
        /// template holding both parts, under the AudioPeakBox key.
        /// </summary>
        static AudioPeakBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(
               typeof(AudioPeakBox),
               new FrameworkPropertyMetadata(typeof(AudioPeakBox))
               );
        }

        /// <summary>
        /// 重写<see cref="FrameworkElement.OnApplyTemplate"/>方法，执行用于完成模板树的部件代码。
        /// 重写此方法时，调用基类的 <see cref="FrameworkElement.OnApplyTemplate" /> 方法。
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Runs once the parts exist: build the cells for the current ItemsCount, then paint
            // the current AudioPeak.
            UpdateItemsHost(ItemsHost);
            UpdateItems(ItemsHost, AudioPeak);
        }

        private void UpdateItems(UniformGrid? itemsHost, float audioPeak)
        {
            // A peak outside 0 to 1, set before the template was applied, is ignored here too.
            if (itemsHost is null || audioPeak < 0 || audioPeak > 1)
            {
                return;
            }

            // Stored before painting so the change callback's 0.01 threshold compares against this
            // value.
            _lastDrawnPeak = audioPeak;

            // The extra one is the original item, so after UpdateItemsHost this equals ItemsCount.
            var itemCount = itemsHost.Children.Count + 1;
            // Truncated count of lit cells. Example: 10 cells at peak 0.35 give 3, so the original
            // item and children 0 and 1 light; peak 0.09 gives 0 and peak 1 gives all 10.
            var indexMax = (int)(itemCount * audioPeak);
            // Every child is reset to IndicatorBrush first, so a lower peak dims cells that an
            // earlier, higher peak lit.
            ChangeHostItemBrush(itemsHost, itemCount - 1, IndicatorBrush);

            if (indexMax < 1)
            {
                ChangeOriginalItemBrush(IndicatorBrush);
                return;
            }

            // At least one cell is lit, and the original item is always the first of them.
            ChangeOriginalItemBrush(TrackBrush);

            // The other indexMax minus one lit cells are the leading grid children; with indexMax
            // of 1 only the original item lights.
            if (indexMax > 1)
            {
                ChangeHostItemBrush(itemsHost, indexMax - 1, TrackBrush);
            }
        }

        private void ChangeOriginalItemBrush(Brush brush)
        {
            // Does nothing when the template has no original item part.
            OriginalItem?.SetCurrentValue(BackgroundProperty, brush);
        }

        /// <summary>
        /// Paints the first count children in order. The callers keep count within Children.Count
        /// by deriving it from that count and a peak of at most 1.
        /// </summary>
        private void ChangeHostItemBrush(UniformGrid itemsHost, int count, Brush brush)
        {
            var children = itemsHost.Children;
            for (var i = 0; i < count; i++)
            {
                // SetCurrentValue leaves the IndicatorBrush binding from CreateItem in place
                // instead of replacing it with a local value.
                children[i].SetCurrentValue(BackgroundProperty, brush);
            }
        }

        private void UpdateItemsHost(UniformGrid? itemsHost)
        {
            if (itemsHost is null)
            {
                return;
            }

            // One cell is the template's original item, so the grid holds one fewer; with
            // ItemsCount 1 the grid gets 0 columns or rows and no children.
            var actualChildrenCount = ItemsCount - 1;
            if (Orientation == Orientation.Horizontal)
            {
                itemsHost.Columns = actualChildrenCount;
            }
            else
            {
                itemsHost.Rows = actualChildrenCount;
            }

            var count = itemsHost.Children.Count;
            if (count > actualChildrenCount)
            {
                // Surplus cells are removed from the end, so the leading cells, which light first,
                // stay.
                itemsHost.Children.RemoveRange(actualChildrenCount, count - actualChildrenCount);
            }
            else if (count < actualChildrenCount)
            {
                var addCount = actualChildrenCount - count;
                for (var i = 0; i < addCount; i++)
                {
                    // New cells take the Orientation current at this moment, since CreateItem
                    // reads it once.
                    itemsHost.Children.Add(CreateItem());
                }
            }
        }

        /// <summary>
        /// 创建项目元素
        /// </summary>
        /// <returns>项目元素</returns>
        private UIElement CreateItem()
        {
            // Each cell is a Border whose size along the layout direction, corner radius and
            // background follow this control through one-way bindings, so later changes to those
            // properties reach existing cells.
            var result = new Border();

            if (Orientation == Orientation.Horizontal)
            {
                result.HorizontalAlignment = HorizontalAlignment.Center;
                result.SetBinding(WidthProperty, new Binding
                {
                    Mode = BindingMode.OneWay,
                    Source = this,
                    Path = new PropertyPath(nameof(ItemWidth))
                });
            }
            else
            {
                result.VerticalAlignment = VerticalAlignment.Center;
                result.SetBinding(HeightProperty, new Binding
                {
                    Mode = BindingMode.OneWay,
                    Source = this,
                    Path = new PropertyPath(nameof(ItemHeight))
                });
            }

            result.SetBinding(Border.CornerRadiusProperty, new Binding
            {
                Mode = BindingMode.OneWay,
                Source = this,
                Path = new PropertyPath(nameof(ItemCornerRadius))
            });

            // Binding gives a new cell the unlit colour; UpdateItems then sets the lit colour over
            // it.
            result.SetBinding(BackgroundProperty, new Binding
            {
                Mode = BindingMode.OneWay,
                Source = this,
                Path = new PropertyPath(nameof(IndicatorBrush))
            });

            return result;
        }
    }
}
