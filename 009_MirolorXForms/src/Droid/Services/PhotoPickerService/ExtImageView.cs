/*
 * ImageView inflated from layout XML that, after each measure pass, hands its measured width and
 * height to an optional callback set with SetOnMeasureListener.
 */
using System;
using Android.Widget;
using Android.Util;
using Android.Content;

namespace Mirolor.XForms.Droid.Services.PhotoPickerService
{
	public class ExtImageView : ImageView
	{
		private Action<int, int> onMeasureListener;
		public ExtImageView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public ExtImageView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
		}

		public void SetOnMeasureListener(Action<int,int> onMeasureListener) {
			this.onMeasureListener = onMeasureListener;
		}

		protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			base.OnMeasure (widthMeasureSpec, heightMeasureSpec);

			// With no callback set, measuring behaves like a plain ImageView.
			if (onMeasureListener != null) {
				onMeasureListener (MeasuredWidth, MeasuredHeight);
			}
		}
	}
}
