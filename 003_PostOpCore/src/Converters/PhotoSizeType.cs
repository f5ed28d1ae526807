using Xamarin.Forms;

namespace PostOp.Core.Converters
{
    /// <summary>
    /// 照片类型
    /// </summary>
    public enum PhotoSizeType
    {
        /// <summary>
        /// 缩略图
        /// </summary>
        Thumb,
        /// <summary>
        /// Small
        /// </summary>
        Small,
        /// <summary>
        /// Middle
        /// </summary>
        Middle,
        /// <summary>
        /// Big
        /// </summary>
        Big,
        /// <summary>
        /// 48 px avatar
        /// </summary>
        Size48
    }
}
