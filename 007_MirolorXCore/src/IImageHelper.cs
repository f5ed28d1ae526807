namespace Mirolor.XCore
{
    /// <summary>
    /// 根据api本身的压缩，可以舍弃
    /// </summary>
    public interface IImageHelper
    {
        /// <summary>
        /// 压缩图片
        /// </summary>
        string ImageCompression(string srcImageFile, float imageCl, float scale, string fileName, string saveLocation);

        /// <summary>
        /// 长宽固定的缩略图处理
        /// </summary>
        /// <param name="imageData">原始图片数据</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <returns>处理后的图片数据</returns>
        byte[] ResizeImage(byte[] imageData, int width, int height);

        /// <summary>
        /// 竖图处理，目标图片宽更大时先截取再缩放
        /// </summary>
        /// <param name="imageData">原始图片数据</param>
        /// <param name="width">期望的宽度</param>
        /// <param name="height">期望的高度</param>
        /// <returns>处理后图片数组</returns>
        byte[] ResizeImageToPortrait(byte[] imageData, int width, int height);

    }
}
