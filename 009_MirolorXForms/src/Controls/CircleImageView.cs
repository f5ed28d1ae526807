/*
 * Draws the view's bitmap clipped to a centred circle, falling back to normal drawing when no
 * drawable is set. One shared Paint serves both the masking pass and the final draw.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Util;
using Android.Graphics;

namespace Mirolor.XForms.Controls
{
	public class CircleImageView : Android.Widget.ImageView
	{
		Paint paint =new Paint();
		
		public CircleImageView(Context context) : base(context)
		{
		}
		
		public CircleImageView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
		protected CircleImageView (System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		public CircleImageView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
		}
		
		public override void Draw(Canvas canvas) {
			Drawable drawable = Drawable;
			if (drawable != null){
				Bitmap bitmap =((BitmapDrawable)drawable).Bitmap;
				Bitmap bb = toRoundCorner(bitmap);
				// Clears the SrcIn transfer mode and red colour left by toRoundCorner, so the
				// circular bitmap is drawn normally onto the view.
				paint.Reset();
				canvas.DrawBitmap(bb,0,0, paint);
			}
			else
				base.Draw(canvas);
		}
		
		Bitmap toRoundCorner(Bitmap bitmap) {
			int width =Width;
			int height = Height;
			Bitmap output =Bitmap.CreateBitmap(width, height,Bitmap.Config.Argb8888);
			Canvas canvas = new Canvas(output);
			paint.AntiAlias = true;
			canvas.DrawARGB(0, 0, 0, 0);
			paint.Color =Color.Red;
			// The red circle acts only as an opaque mask; for a 200x100 view it is centred at
			// (100,50) with radius 50.
			canvas.DrawCircle(width/ 2,height/ 2, System.Math.Min(width, height)/ 2, paint);
			// SrcIn keeps the bitmap, stretched to the view size, only inside the circle.
			paint.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.SrcIn));
			Rect src = new Rect(0, 0, bitmap.Width, bitmap.Height);
			Rect dst = new Rect(0, 0, Width,Height);
			canvas.DrawBitmap(bitmap, src, dst, paint);
			return output;
		}
	}
}
