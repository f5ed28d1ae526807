/*
 * Draws one dot image per page, rebuilt by setDotCount and recoloured by setSelectedDot. The
 * selected index is kept across counts, so after a rebuild the same dot is selected again, clamped
 * into the new range.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    /// <summary>
    /// The page dots under a CCPFlipper: one dot per page, the current page's dot active.
    /// </summary>
    public class CCPDotView : LinearLayout
    {
        private int mDotCount;
        private int mSelectedDot;

        public CCPDotView(Context context) : base(context)
        {
        }

        public CCPDotView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void setDotCount(int count)
        {
            // A negative count is ignored and the old dots stay; 0 removes them all.
            if (count < 0)
            {
                return;
            }
            mDotCount = count;
            RemoveAllViews();
            LayoutInflater inflater = LayoutInflater.From(Context);
            for (int i = 0; i < mDotCount; i++)
            {
                ImageView dot = (ImageView)inflater.Inflate(Resource.Layout.ccppage_control_image, this, false);
                dot.SetImageResource(Resource.Drawable.page_normal);
                AddView(dot);
            }
            setSelectedDot(mSelectedDot);
        }

        /// <summary>
        /// An index past the last dot selects the last one.
        /// </summary>
        public void setSelectedDot(int index)
        {
            // With 3 dots, -2 selects dot 0 and 5 selects dot 2. With no dots, an index above 0 is
            // kept as given, because the upper clamp needs mDotCount above 0.
            if (index < 0)
            {
                index = 0;
            }
            if (mDotCount > 0 && index >= mDotCount)
            {
                index = mDotCount - 1;
            }
            mSelectedDot = index;
            for (int i = 0; i < ChildCount; i++)
            {
                ((ImageView)GetChildAt(i)).SetImageResource(i == index ? Resource.Drawable.page_active : Resource.Drawable.page_normal);
            }
        }
    }
}
