/*
 * Holds the app's shared palette as static read-only Xamarin.Forms colors, each parsed once from a
 * hex string by Color.FromHex when the class is first used; several fields are aliases that copy
 * another field's value.
 */
using Xamarin.Forms;

namespace PostOp.Core
{
    public static class AppColors
    {
        public static readonly Color TextColor = Color.FromHex("333333");

        public static readonly Color TextMainColor = Color.FromHex("52c2c1");

        public static readonly  Color TextLightColor = Color.FromHex("666666");

        public static readonly Color TextGroupColor = Color.FromHex("1fada7");

        /// <summary>
        /// 移动端背景色
        /// </summary>
        public static readonly Color BarBgColor = Color.FromHex("10906E");


        /// <summary>
        /// 灰色背景色
        /// </summary>
        public static readonly Color GrayBarBgColor = Color.FromHex("f2f2f2");

        /// <summary>
        /// Static initializers run in textual order, so an alias must stay below its source field;
        /// moved above it, it would copy the default Color instead.
        /// </summary>
        public static readonly Color BackgroundGrayColor = GrayBarBgColor;


        public static readonly Color FollowDetailColor = Color.FromHex("8f9797");


        /// <summary>
        /// 医生端主颜色
        /// </summary>
        public static readonly Color MainColor = Color.FromHex("10906E");

        /// <summary>
        /// 病人端主颜色
        /// </summary>
        public static readonly Color PatientMainColor = Color.FromHex("e9546b");

        /// <summary>
        /// DoctorMainColor copies MainColor, while BarBgColor is parsed separately from the same
        /// hex string, so changing MainColor alters DoctorMainColor but not BarBgColor.
        /// </summary>
        public static readonly Color DoctorMainColor = MainColor;

        public static readonly Color ContentLightBgColor = Color.FromHex("edf3f1");

        public static readonly Color BlueLightTextColor = Color.FromHex("749ccd");

        public static readonly Color YellowLightTextColor = Color.FromHex("f3c76e");

        public static readonly Color GrayTextColor = Color.FromHex("999999");

        /// <summary>
        /// TextGrayColor copies GrayTextColor, so the two always match.
        /// </summary>
        public static readonly Color TextGrayColor = GrayTextColor;

        /// <summary>
        /// FollowDetailColor and CellGrayTextColor are two independent fields built from one hex
        /// string, so each must be changed on its own.
        /// </summary>
        public static readonly Color CellGrayTextColor = Color.FromHex("8f9797");

        public static readonly Color CellIconTextColor = Color.FromHex("c3c7c6");
        /// <summary>
        /// 分隔线颜色
        /// </summary>
        public static readonly Color LineColor = Color.FromHex("e5e5e5");

        /// <summary>
        /// 第二个分隔线
        /// </summary>
        public static readonly Color SeparatorLineColor = Color.FromHex("CFCFCF");


        /// <summary>
        /// 表格背景色
        /// </summary>
        public static readonly Color RectBgColor = Color.FromHex("ecf4f7");

        public static readonly Color LABELGRAY = Color.FromHex("B4BCBC");
    }
}
