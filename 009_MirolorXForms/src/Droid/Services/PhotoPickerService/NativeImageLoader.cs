/*
 * Decodes local image files into bitmaps off the calling thread and keeps them in a shared LRU
 * cache, sized in bytes and keyed by path. LoadNativeImage returns a cached bitmap at once.
 * Otherwise it returns null, decodes in a background task, passes the result to the callback and
 * then caches it.
 */
using System;

using Android.Graphics;
using Android.Support.V4.Util;
using LruCache = Android.Support.V4.Util.LruCache;
using Android.Media;
using Android.Util;
using Android.App;
using System.Threading.Tasks;

namespace Mirolor.XForms.Droid.Services.PhotoPickerService
{
	public class TLruCache : LruCache {
		public TLruCache(int maxSize) :base(maxSize)
		{
			
		}


		/// <summary>
		/// Counts size in bytes: a 100×100 RGB565 bitmap has 200 row bytes, so it counts as 20,000.
		/// </summary>
		protected override int SizeOf (Java.Lang.Object key, Java.Lang.Object value)
		{
			var bitmap = value  as Bitmap;
			return bitmap.RowBytes * bitmap.Height;
		}
	}

	public class NativeImageLoader
	{
		private LruCache mMemoryCache;
		private static NativeImageLoader mInstance = new NativeImageLoader();


		public NativeImageLoader()
		{
			var memoryClass = ((ActivityManager)Application.Context.GetSystemService(Android.Content.Context.ActivityService)).MemoryClass;
			memoryClass = memoryClass > 32 ? 32 : memoryClass;
			// The memory class is in MB and capped at 32, so the cache holds at most 32 MB / 8 =
			// 4,194,304 bytes.
			var maxMemory = (1024 * 1024) * (memoryClass) / 8;
			mMemoryCache = new TLruCache(maxMemory);
		}

		public static NativeImageLoader GetInstance()
		{
			return mInstance;
		}

		public Bitmap LoadNativeImage(string path, Action<Bitmap , string> mCallBack){
			return this.LoadNativeImage (path, null, mCallBack);
		}

		public Bitmap LoadNativeImage(string path, Point mPoint, Action<Bitmap, string> mCallBack) {
			Bitmap bitmap = this.GetBitmapFromMemCache (path);

			if (bitmap == null) {
				// The callback runs on the background task, not on the UI thread, and only on a
				// cache miss; a null result is passed to it but not cached.
				Task.Run (() => {
					var result = DecodeThumbBitmapForFile(path, mPoint == null? 0 : mPoint.X , mPoint == null? 0 : mPoint.Y );
					if (mCallBack != null) {
						mCallBack(result, path);
					}
					AddBitmapToMemoryCache(path, result);
				});
			}
			return bitmap;
		}
		public void TrimMemCache() {
			mMemoryCache.EvictAll ();
		}
		private void AddBitmapToMemoryCache(string key, Bitmap bitmap) {
			if (GetBitmapFromMemCache(key) == null && bitmap != null) {
				mMemoryCache.Put(key, bitmap);
			}
		}

		private Bitmap GetBitmapFromMemCache(string key) {
			return mMemoryCache.Get( key) as Bitmap;
		}

		private Bitmap DecodeThumbBitmapForFile(string path, int viewWidth, int viewHeight) {
			try {
				//设置读取所有信息
				BitmapFactory.Options options = new BitmapFactory.Options();
				// The first pass reads only the dimensions, which ComputeScale needs.
				options.InJustDecodeBounds = true;
				options.InPreferredConfig = Bitmap.Config.Rgb565;
				options.InPurgeable = true;
				options.InInputShareable = true;
				BitmapFactory.DecodeFile(path, options);

				//设置缩放比例
				options.InSampleSize = ComputeScale(options, viewWidth, viewHeight);

				//查询图片处理后的信息
				options.InJustDecodeBounds = false;
				Bitmap bitmap = null;
				Bitmap bit = BitmapFactory.DecodeFile(path, options);
				if (viewWidth != 0 && viewWidth != 0) {
					// With a target width, the image is cropped to a square thumbnail of viewWidth
					// per side, and the intermediate bitmap is recycled.
					bitmap = ThumbnailUtils.ExtractThumbnail(bit, viewWidth, viewWidth, ThumnailExtractOptions.RecycleInput);
				} else {
					bitmap = bit;
					bit = null;
				}
				return bitmap;
			} catch (Exception) {
				Java.Lang.JavaSystem.Gc ();
				System.GC.Collect ();
				return null;
			}
		}

		private int ComputeScale(BitmapFactory.Options options, int viewWidth, int viewHeight) {
			int inSampleSize = 1;

			if (viewWidth == 0 || viewWidth == 0) {
				return inSampleSize;
			}

			int bitmapWidth = options.OutWidth;
			int bitmapHeight = options.OutHeight;

			int mScale = options.OutWidth;
			int mScaleHeight = options.OutHeight;

			int memSize =  mScale * mScaleHeight * 4;
			// The scale comes from the source size alone. A 3000×2000 image needs 24,000,000 bytes
			// at 4 per pixel, giving a sample size of 24; anything under 2,000,000 bytes stays at
			// 1.
			inSampleSize = memSize / 1000000;
			inSampleSize = inSampleSize > 1 ? inSampleSize : 1;

			return inSampleSize;
		}
	}
}
