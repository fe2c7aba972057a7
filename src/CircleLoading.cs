/*
 * Defines a WPF control for a circular loading indicator with two dependency properties, IsActive
 * and LoadingSize. The static constructor registers both properties and sets the default style
 * key, and the instance properties read and write through those registrations.
 */
namespace Sytazo.GurnetUI.Controls
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// 环状加载控件类
    /// </summary>
    public class CircleLoading:Control
    {
        /// <summary>
        /// <see langword="true"/>表示加载中状态，控件正常显示；<see langword="false"/>控件被隐藏。
        /// </summary>
        public static readonly DependencyProperty IsActiveProperty;

        /// <summary>
        /// 加载控件的尺寸
        /// </summary>
        public static readonly DependencyProperty LoadingSizeProperty;


        static CircleLoading()
        {
            // IsActive defaults to true, so a new control counts as loading until something sets
            // it to false.
            IsActiveProperty = DependencyProperty.Register("IsActive", typeof(bool), typeof(CircleLoading), new PropertyMetadata(true));
            LoadingSizeProperty = DependencyProperty.Register("LoadingSize", typeof(LoadingSize), typeof(CircleLoading), new PropertyMetadata(default(LoadingSize)));
                        // Points the default style lookup at CircleLoading itself rather than
                        // Control, so the theme style keyed by this type supplies the control's
                        // template.
                        DefaultStyleKeyProperty.OverrideMetadata(typeof(CircleLoading),new FrameworkPropertyMetadata(typeof(CircleLoading)));
        }

        /// <summary>
        /// 加载状态,<see langword="true"/>表示加载中状态，控件正常显示；<see langword="false"/>控件被隐藏。
        /// </summary>
        public bool IsActive
        {
            // Bindings and styles set the value through the dependency property system directly,
            // so logic added to these accessors would not run for them.
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        /// <summary>
        /// 加载控件大小
        /// </summary>
        public LoadingSize LoadingSize
        {
            get { return (LoadingSize)GetValue(LoadingSizeProperty); }
            set { SetValue(LoadingSizeProperty, value); }
        }
    }
}
