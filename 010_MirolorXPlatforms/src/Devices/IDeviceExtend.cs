using Mirolor.XCore;
using Xamarin.Forms;

namespace Mirolor.XPlatforms.Devices
{
    public interface IDeviceExtend
    {
        /// <summary>
        /// 获取设备的唯一标识
        /// </summary>
        string Uuid { get; }

        /// <summary>
        /// Web应用localUrl
        /// </summary>
        string LocalUrl { get; set; }

        /// <summary>
        /// 设备宽度 (Dip)
        /// </summary>
        double ScreenWidthDip { get; set; }

        /// <summary>
        /// 设备高度 (Dip)
        /// </summary>
        double ScreenHeightDip { get; set; }

        /// <summary>
        /// 存储文件地址
        /// </summary>
        string LocalPath { get; set; }

        /// <summary>
        /// 平台
        /// </summary>
        string PlantForm { get; set; }

        /// <summary>
        /// 隐藏键盘
        /// </summary>
        void HideKeyBrod();

        /// <summary>
        /// Converts between screen pixels and density-independent units, matching the Dip screen
        /// sizes.
        /// </summary>
        double ConvertPxToDp(double px);

        double ConvertDpToPx(double dp);

        /// <summary>
        /// Returns the height the text needs when wrapped to the given width at the given font
        /// size.
        /// </summary>
        double ComputerTextHeight(string text, double width, double fontSize);

        /// <summary>
        /// Returns the width the text needs at the given height and font size.
        /// </summary>
        double ComputerTextWidth(string text, double height, double fontSize);

        Rectangle GetBoundsToWindow(View view);

        /// <summary>
        /// Returns the view's bounds relative to toView, where GetBoundsToWindow uses the window.
        /// </summary>
        Rectangle GetBoundsToView(View view, View toView);
    }
}
