namespace Sytazo.GurnetUI.Controls
{
    /// <summary>
    /// 加载控件的尺寸
    /// </summary>
    public enum LoadingSize
    {
        /// <summary>
        /// 正常尺寸（默认）
        /// </summary>
        Normal,

        /// <summary>
        /// 小尺寸
        /// </summary>
        Small,

        /// <summary>
        /// 大尺寸
        /// </summary>
        Large,
    }
}
