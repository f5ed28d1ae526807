using System;
using Android.Graphics;
using Android.Util;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Views;

namespace Mirolor.XForms.Droid.IM.Chatting
{

	/// <summary>
	/// Static helpers for density conversion, drawables, colour lists and bitmap rotation.
	/// </summary>
	public class ResourceHelper{
		//像素/密度 dp
		private static float density;

		/// <summary>
		/// A negative value marks the density as not yet read; GetDensity fills it on first use.
		/// </summary>
		static ResourceHelper(){
			density = -1;
		}


		/// <summary>
		/// 将dp值转换为像素.
		/// </summary>
		/// <returns>The pixels.</returns>
		/// <param name="context">Context.</param>
		public static int FromDPToPix(Context context, int ratio) {
			return (int) Math.Round((GetDensity(context) * ratio));
		}

		/// <summary>
		/// 得到display density.
		/// </summary>
		/// <returns>The density.</returns>
		/// <param name="context">Context.</param>
		public static float GetDensity(Context context) {
			// The first context passed decides the density for every later call in the process.
			if(density < 0) {
				density = context.Resources.DisplayMetrics.Density;
			}

			return density;
		}


		/// <summary>
		/// 根据资源ID获取对应的图片.
		/// </summary>
		/// <returns>The by identifier.</returns>
		/// <param name="context">Context.</param>
		/// <param name="resId">Res identifier.</param>
		public static Drawable GetDrawableById(Context context, int resId) {
			if(context == null) {
				return null;
			}

			return context.Resources.GetDrawable(resId);
		}

		/// <summary>
		/// 得到一个旋转一定角度后的图片.
		/// </summary>
		/// <returns>The degree bitmap.</returns>
		/// <param name="bitmap">Bitmap.</param>
		/// <param name="density">Density.</param>
		public static Bitmap GetDegreeBitmap(Bitmap bitmap, float density) {
			if(density % 360 == 0) {
				return bitmap;
			}

			var needRecycle = true;
			if(bitmap == null) {
				needRecycle = false;
			}

			Matrix matrix = new Matrix();
			matrix.Reset();
			// Rotates about the bitmap centre so the image turns in place.
			matrix.SetRotate(density, bitmap.Width / 2, bitmap.Height / 2);

			Bitmap resizeBMP = Bitmap.CreateBitmap(bitmap, 0, 0,
				bitmap.Width, bitmap.Height, matrix, needRecycle);

			// When a new bitmap is produced, the source is recycled, so callers must use only the
			// returned bitmap.
			if(resizeBMP != null && resizeBMP != bitmap) {
				bitmap.Recycle();
			}

			return resizeBMP;
		}

		
		/// <summary>
		/// 从资源ID获取色彩资源.
		/// </summary>
		/// <returns>The color state list.</returns>
		/// <param name="context">Context.</param>
		/// <param name="resId">Res identifier.</param>
		public static ColorStateList GetColorStateList(Context context, int resId) {
			if(context == null) {
				return null;
			}

			return context.Resources.GetColorStateList(resId);
		}


	}
}
