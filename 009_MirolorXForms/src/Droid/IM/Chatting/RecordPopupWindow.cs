/*
 * Wraps PopupWindow with constructors that pass the content view, the optional size and the focus
 * setting directly to the base class.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    public class RecordPopupWindow : PopupWindow
    {
        public RecordPopupWindow(View contentView) : base(contentView)
        {

        }

        /// <summary>
        /// Without a focusable argument the window is created non-focusable.
        /// </summary>
        public RecordPopupWindow(View contentView, int width, int height) : base(contentView, width, height, false)
        {

        }

        public RecordPopupWindow(View contentView, int width, int height, bool focusable) : base(contentView, width, height, focusable)
        {

        }

        public override void Dismiss()
        {
            base.Dismiss();
        }
    }
}
