/*
 * Draws a nine-slice shadow image around content. ShadowContainer is a content control that shares
 * ShadowImage with ShadowImageElement through AddOwner and exposes its Padding negated as a margin
 * and as offsets. ShadowImageElement cuts the image into a three-by-three grid and stretches it to
 * its own size: corner slices keep their size, edge slices stretch along one axis and the centre
 * along both. The slice borders lie at Edge plus the largest corner radius, which is at least 4.
 */
namespace Sytazo.GurnetUI.Controls
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// 阴影色元素。主要表示阴影效果和透明内容背景。
    /// 这是一个内容控件。
    /// </summary>
    [TemplatePart(Name = "PART_ContentBorder", Type = typeof(Border))]
    [TemplatePart(Name = "PART_ShadowImageElement", Type = typeof(ShadowImageElement))]
    public class ShadowContainer : ContentControl
    {
        static ShadowContainer()
        {
            // AddOwner reuses ShadowImageElement's own property rather than registering a new one,
            // so both types share one property identity.
            ShadowImageProperty = ShadowImageElement.ShadowImageProperty.AddOwner(typeof(ShadowContainer));

            ContentCornerRadiusProperty = DependencyProperty.Register(
                nameof(ContentCornerRadius),
                typeof(CornerRadius),
                typeof(ShadowContainer)
                );

            IsShadowHitTestVisibleProperty = DependencyProperty.Register(
                nameof(IsShadowHitTestVisible),
                typeof(bool),
                typeof(ShadowContainer),
                new PropertyMetadata(true)
                );

            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(ShadowContainer),
                new FrameworkPropertyMetadata(typeof(ShadowContainer))
                );

            // ContentControl places content at the top left by default; these overrides make
            // content fill the container unless a style sets otherwise.
            VerticalContentAlignmentProperty.OverrideMetadata(
                typeof(ShadowContainer),
                new FrameworkPropertyMetadata(VerticalAlignment.Stretch)
                );

            HorizontalContentAlignmentProperty.OverrideMetadata(
                typeof(ShadowContainer),
                new FrameworkPropertyMetadata(HorizontalAlignment.Stretch)
                );
        }

        /// <summary>
        /// Shadow Image.
        /// </summary>
        public ImageSource ShadowImage
        {
            get => (ImageSource)GetValue(ShadowImageProperty);
            set => SetValue(ShadowImageProperty, value);
        }

        /// <summary>
        /// ShadowImage property.
        /// </summary>
        public static readonly DependencyProperty ShadowImageProperty;

        /// <summary>
        /// Content corner radius
        /// </summary>
        public CornerRadius ContentCornerRadius
        {
            get => (CornerRadius)GetValue(ContentCornerRadiusProperty);
            set => SetValue(ContentCornerRadiusProperty, value);
        }

        /// <summary>
        /// ContentCornerRadiusProperty property.
        /// 注意这个只是用于控制Background颜色的边缘，和Content边缘弧度无关。
        /// </summary>
        public static readonly DependencyProperty ContentCornerRadiusProperty;

        /// <summary>
        /// 是否在阴影部分命中。（有些时候，阴影部分可能会遮挡窗口边界。无法接收事件，所以需要关闭此项属性）
        /// </summary>
        public bool IsShadowHitTestVisible
        {
            get => (bool)GetValue(IsShadowHitTestVisibleProperty);
            set => SetValue(IsShadowHitTestVisibleProperty, value);
        }

        /// <summary>
        /// IsShadowHitTestVisible
        /// </summary>
        public static readonly DependencyProperty IsShadowHitTestVisibleProperty;

        /// <summary>
        /// 表示除去Padding的矩形区域。（instead of `shadow stretching bound`）
        /// </summary>
        public Thickness MagicMargin
        {
            get
            {
                // Example: Padding of 10,8,10,12 gives -10,-8,-10,-12, a margin that extends an
                // element out over the padding on each side.
                return new Thickness(-Padding.Left, -Padding.Top, -Padding.Right, -Padding.Bottom);
            }
        }

        /// <summary>
        /// 左部(水平)偏移量
        /// </summary>
        public double LeftHorizontalOffset => -Padding.Left;

        /// <summary>
        /// 右部(水平)偏移量
        /// </summary>
        public double RightHorizontalOffset => Padding.Right;

        /// <summary>
        /// 顶部(竖直)偏移量
        /// </summary>
        public double TopVerticalOffset => -Padding.Top;

        /// <summary>
        /// 底部(竖直)偏移量
        /// </summary>
        public double BottomVerticalOffset => Padding.Bottom;
    }

    /// <summary>
    /// 阴影颜色图像元素。用来制作多个九宫格拉伸的图片。
    /// 图片元素可以集中展示，不需要仅有一个阴影图片元素。既保证加载性能，又有集中展示的能力。
    /// </summary>
    internal class ShadowImageElement : FrameworkElement
    {
        /// <summary>
        /// Lengths below this count as zero when deciding whether a slice has anything to copy.
        /// </summary>
        internal const double AlmostZero = 1e-05;

        /// <summary>
        /// 阴影色图片属性。
        /// </summary>
        public static readonly DependencyProperty ShadowImageProperty = DependencyProperty.Register(
         nameof(ShadowImage),
         typeof(ImageSource),
         typeof(ShadowImageElement)
         );

        /// <summary>
        /// Shadow image.
        /// </summary>
        public ImageSource? ShadowImage
        {
            get => GetValue(ShadowImageProperty) as ImageSource;
            set => SetValue(ShadowImageProperty, value);
        }

        /// <summary>
        /// Added to the corner size on each side to place the slice borders; with no default it
        /// starts as a zero Thickness.
        /// </summary>
        public static readonly DependencyProperty EdgeProperty = DependencyProperty.Register(
        nameof(Edge),
        typeof(Thickness),
        typeof(ShadowImageElement)
        );

        public Thickness Edge
        {
            get => (Thickness)GetValue(EdgeProperty);
            set => SetValue(EdgeProperty, value);
        }

        /// <summary>
        /// CornerRadiusProperty
        /// </summary>
        public CornerRadius CornerRadius
        {
            // OnRender uses only the largest of the four radii, as a single corner size.
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        /// <summary>
        /// CornerRadiusProperty.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(
        nameof(CornerRadius),
        typeof(CornerRadius),
        typeof(ShadowImageElement)
        );

        /// <summary>
        /// Render
        /// </summary>
        /// <param name="dc">Drawing Context</param>
        protected override void OnRender(DrawingContext dc)
        {
            // Without an image nothing is drawn, not even the transparent hit area below.
            if (ShadowImage == null)
            {
                return;
            }

            // Example: radii 2,6,6,2 give 6; radii all 0 give 0, which is raised to 4 below.
            var cornerSize = Math.Max(Math.Max(CornerRadius.TopLeft, CornerRadius.TopRight), Math.Max(CornerRadius.BottomLeft, CornerRadius.BottomRight));
            if (cornerSize < 4)
            {
                cornerSize = 4;
            }

            // Both corner slices and both edges must fit on each axis; otherwise the method
            // returns with nothing drawn.
            var minimumWidth = Edge.Left + Edge.Right + cornerSize * 2;
            var minimumHeight = Edge.Top + Edge.Bottom + cornerSize * 2;

            if (ActualWidth < minimumWidth || ActualHeight < minimumHeight)
            {
                return;
            }

            // A transparent fill over the whole box makes every point of the element hit-testable,
            // including areas the slices leave empty.
            dc.DrawRectangle(Brushes.Transparent, null, new Rect(0, 0, ActualWidth, ActualHeight));

            // Image and element lengths are cut with the same head and tail, so corner slices map
            // one to one and only the middle slices stretch.
            var originalWidthLengths = GetLengths(ShadowImage.Width, Edge.Left + cornerSize, Edge.Right + cornerSize);
            var originalHeightLengths = GetLengths(ShadowImage.Height, Edge.Top + cornerSize, Edge.Bottom + cornerSize);
            var actualWidthLengths = GetLengths(ActualWidth, Edge.Left + cornerSize, Edge.Right + cornerSize);
            var actualHeightLengths = GetLengths(ActualHeight, Edge.Top + cornerSize, Edge.Bottom + cornerSize);

            // Guidelines on the three slice starts of each axis snap the slice seams to device
            // pixels so adjacent slices meet cleanly; the final Pop removes them.
            dc.PushGuidelineSet(new GuidelineSet(actualWidthLengths.Take(3).ToArray(), actualHeightLengths.Take(3).ToArray()));

            for (var verticalIndex = 0; verticalIndex < 3; verticalIndex++)
            {
                for (var horizontalIndex = 0; horizontalIndex < 3; horizontalIndex++)
                {
                    // Indexes 3 to 5 of each array hold slice lengths; indexes 0 to 2 hold the
                    // matching offsets.
                    var viewboxWidth = originalWidthLengths[horizontalIndex + 3];
                    var viewboxHeight = originalHeightLengths[verticalIndex + 3];

                    // A slice with no size in the image has nothing to copy, nor has a middle slice
                    // of an image smaller than its two corner slices, whose length is negative.
                    if (viewboxWidth < AlmostZero || viewboxHeight < AlmostZero)
                    {
                        continue;
                    }

                    // The Viewbox, in absolute units, picks the slice out of the image by the
                    // image's own Width and Height.
                    var brush = new ImageBrush(ShadowImage)
                    {
                        ViewboxUnits = BrushMappingMode.Absolute,
                        Viewbox = new Rect(
                            originalWidthLengths[horizontalIndex],
                            originalHeightLengths[verticalIndex],
                            viewboxWidth,
                            viewboxHeight
                            )
                    };
                    // Freezing lets the drawing keep the brush without tracking changes to it.
                    brush.Freeze();
                    dc.DrawRectangle(brush, null, new Rect(
                        actualWidthLengths[horizontalIndex],
                        actualHeightLengths[verticalIndex],
                        actualWidthLengths[horizontalIndex + 3],
                        actualHeightLengths[verticalIndex + 3]
                        )
                    );
                }
            }

            dc.Pop();
        }

        /// <summary>
        /// 获取宽度/高度数组信息。
        /// </summary>
        private static double[] GetLengths(double total, double head, double tail)
        {
            // Example: total 100, head 14 and tail 10 give 0, 14 and 90 as slice offsets, then 14,
            // 76 and 10 as slice lengths.
            return new[]
            {
                0,
                head,
                total-tail,
                head,
                total-head-tail,
                tail
            };
        }
    }
}
