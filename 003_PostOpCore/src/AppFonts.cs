/*
 * Font sizes shared across views; CaseGroupCellView, for one, sizes its patient name from
 * FormContentSize.
 */
namespace PostOp.Core
{
    public static class AppFonts
    {
		public static readonly double NavBarTitleSize = 18.0;

		public static readonly double NavBarRightSize = 15.0;

		public static readonly double FormTitleSize = 15.0;

		public static readonly double FormContentSize = 16.0;
    }
}
