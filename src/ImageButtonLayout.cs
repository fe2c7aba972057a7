namespace Sytazo.GurnetUI.Controls;

/// <summary>
/// 图片按钮的图片和文本布局。
/// </summary>
public enum ImageButtonLayout
{
    /// <summary>
    /// 上图下文：图片在上，文本在下。
    /// </summary>
    ImageUnderContent,
}
