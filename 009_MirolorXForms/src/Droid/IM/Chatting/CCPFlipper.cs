using Android.Content;
using Android.Util;
using Android.Views;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    /// <summary>
    /// A paged view for the app and gift panels: its children are pages side by side, one page
    /// wide each, and one is shown at a time. A horizontal swipe of more than a third of the width
    /// moves one page on or back and tells the page listener; the measure listener gets the
    /// flipper's measured width and height each time it is measured, so a panel can lay its grids
    /// out for that size.
    /// </summary>
    public class CCPFlipper : ViewGroup
    {
        private int mCurrentIndex;
        private bool mInterceptTouchEvent;
        private float mDownX;
        private IOnFlipperPageListener mOnFlipperPageListener;
        private IOnCCPFlipperMeasureListener mOnCCPFlipperMeasureListener;

        public CCPFlipper(Context context) : base(context)
        {
        }

        public CCPFlipper(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int getCurrentIndex()
        {
            return mCurrentIndex;
        }

        public void setOnFlipperListner(IOnFlipperPageListener listener)
        {
            mOnFlipperPageListener = listener;
        }

        public void setOnCCPFlipperMeasureListener(IOnCCPFlipperMeasureListener listener)
        {
            mOnCCPFlipperMeasureListener = listener;
        }

        /// <summary>
        /// Whether the flipper takes a swipe that starts on one of its pages (a grid) for itself.
        /// </summary>
        public void setInterceptTouchEvent(bool intercept)
        {
            mInterceptTouchEvent = intercept;
        }

        /// <summary>
        /// Shows the page at index at once; an index outside the pages is brought into range.
        /// </summary>
        public void slipInto(int index)
        {
            if (index > ChildCount - 1)
            {
                index = ChildCount - 1;
            }
            if (index < 0)
            {
                index = 0;
            }
            int startIndex = mCurrentIndex;
            mCurrentIndex = index;
            RequestLayout();
            if (mOnFlipperPageListener != null)
            {
                mOnFlipperPageListener.onFlipperPage(startIndex, mCurrentIndex);
            }
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            for (int i = 0; i < ChildCount; i++)
            {
                GetChildAt(i).Measure(widthMeasureSpec, heightMeasureSpec);
            }
            if (mOnCCPFlipperMeasureListener != null)
            {
                mOnCCPFlipperMeasureListener.OnCCPFlipperMeasure(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            int width = r - l;
            int height = b - t;
            for (int i = 0; i < ChildCount; i++)
            {
                int left = (i - mCurrentIndex) * width;
                GetChildAt(i).Layout(left, 0, left + width, height);
            }
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            if (ev.Action == MotionEventActions.Down)
            {
                mDownX = ev.GetX();
                return false;
            }
            return mInterceptTouchEvent && ev.Action == MotionEventActions.Move;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    mDownX = e.GetX();
                    break;
                case MotionEventActions.Up:
                    float distance = e.GetX() - mDownX;
                    if (Width > 0 && System.Math.Abs(distance) > Width / 3)
                    {
                        slipInto(distance < 0 ? mCurrentIndex + 1 : mCurrentIndex - 1);
                    }
                    break;
            }
            return true;
        }
    }
}
