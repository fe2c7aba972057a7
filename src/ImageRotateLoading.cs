/*
 * Defines a loading control that exposes an active flag, an image and a corner radius as
 * dependency properties, plus a rotation period shared by every instance. Period is kept as a
 * TimeSpan and mirrored into KeyTime each time it is assigned. The static constructor sets the
 * default style key and then assigns the initial period of 720 ms, which also fills KeyTime.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Sytazo.GurnetUI.Controls
{
    public class ImageRotateLoading : Control
    {
        /// <summary>
        /// IsActive is registered with a default of true, so a new instance counts as active until
        /// it is set to false.
        /// </summary>
        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        /// <summary>
        /// ImageSource is registered with AffectsRender, so assigning a different image schedules a
        /// re-render; SubPropertiesDoNotAffectRender means changes inside the same ImageSource
        /// object do not.
        /// </summary>
        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        /// <summary>
        /// Defaults to default(CornerRadius), which is zero on all four corners.
        /// </summary>
        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        /// <summary>
        /// 依赖属性 绑定 - IsActive
        /// </summary>
        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive", typeof(bool), typeof(ImageRotateLoading), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// 依赖属性 绑定 - ImageSource
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(ImageRotateLoading), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

        /// <summary>
        /// 依赖属性 绑定 - CornerRadius
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(ImageRotateLoading), new FrameworkPropertyMetadata(default(CornerRadius), FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

        /// <summary>
        /// 动画执行时间
        /// </summary>
        public static KeyTime KeyTime { get; private set; }

        /// <summary>
        /// 旋转周期
        /// </summary>
        public static TimeSpan Period
        {
            get => _period;
            set
            {
                _period = value;
                // KeyTime has a private setter and is only assigned here, so it always matches the
                // latest Period; for example, 720 ms yields a KeyTime of 0.72 seconds.
                KeyTime = KeyTime.FromTimeSpan(Period);
            }
        }

        static ImageRotateLoading()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageRotateLoading), new FrameworkPropertyMetadata(typeof(ImageRotateLoading)));
            // Until this line runs, _period is zero; assigning through the property rather than
            // the field is what initialises KeyTime.
            Period = TimeSpan.FromMilliseconds(720);
        }

        /// <summary>
        /// Static, so assigning Period changes the value that every ImageRotateLoading reads.
        /// </summary>
        private static TimeSpan _period;

    }

}
