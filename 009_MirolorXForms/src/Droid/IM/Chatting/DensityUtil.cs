/*
 * Converts between density-independent pixels and physical pixels for the chat views, using the
 * display density. Two static caches hold the density; each is filled from the first Context
 * passed in and kept for the life of the process.
 */
using System;
using Android.Content;

namespace Mirolor.XForms.Droid.IM.Chatting
{
	public class DensityUtil
	{
		private static float density = -1;
		private static float mPixels;

		/// <summary>
		/// Converts dp to px with the cached density, adding 0.5 before truncation to round; at
		/// density 1.5, 15 dp gives 22.5 + 0.5 = 23.
		/// </summary>
		public static int GetDisplayMetrics(Context context,float pixels)
		{
				if (mPixels == 0)
						mPixels = context.Resources.DisplayMetrics.Density;

				return (int)(0.5f + pixels * mPixels);
		}

        public static int getImageWeidth(Context context, float pixels)
        {
            return context.Resources.DisplayMetrics.WidthPixels - 66 - GetDisplayMetrics(context, pixels);
        }

		/// <summary>  
		/// 根据手机的分辨率从 px(像素) 的单位 转成为 dp  
		/// </summary>  
		public static int px2dip(Context context, float pxValue) 
		{  
			float scale = context.Resources.DisplayMetrics.Density;  
			// At density 3.0, 45 px gives 15 + 0.5, which truncates to 15.
			return (int) (pxValue / scale + 0.5f);  
		}  

		/// <summary>  
		/// 根据手机的分辨率从 dp 的单位 转成为 px(像素)  
		/// </summary>
        public static int dip2px(float dipValue)
		{  
            float scale = Android.Content.Res.Resources.System.DisplayMetrics.Density;
            return (int)(dipValue * scale + 0.5f);
		}

        /// <summary>
        /// 根据屏幕密度将 dp 转成为 px(像素)
        /// </summary>
        public static int GetMetricsDensity(Context context, float height)
        {
            Android.Util.DisplayMetrics localDisplayMetrics = new Android.Util.DisplayMetrics();
            ((Android.Views.IWindowManager)context.GetSystemService(Context.WindowService)).DefaultDisplay.GetMetrics(localDisplayMetrics);
            // Scales by DensityDpi over the 160 dpi baseline and rounds; at 480 dpi, 53.3 gives
            // 159.9, which rounds to 160.
            return (int)Math.Round(height * (int)localDisplayMetrics.DensityDpi / 160.0f);
        }

        /// <summary>
        /// 将 dp 转成为 px(像素)
        /// </summary>
        public static int FromDPToPix(Context context, int dp)
        {
            return (int)Math.Round(GetDensity(context) * dp);
        }

        /// <summary>
        /// 获取屏幕密度
        /// </summary>
        public static float GetDensity(Context context)
        {
            // A negative value marks the cache as not yet filled.
            if (density < 0)
                density = context.Resources.DisplayMetrics.Density;
            return density;
        }

        /// <summary>
        /// 根据屏幕密度计算值
        /// </summary>
        public static int round(Context context, int paramInt)
        {
            // Divides by the density, the reverse of FromDPToPix; 90 at density 3.0 gives 30.
            return (int)Math.Round(paramInt / GetDensity(context));
        }

	}
}
