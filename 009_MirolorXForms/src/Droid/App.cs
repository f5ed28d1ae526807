/*
 * Holds a lazily created shared instance whose Init hides the activity's title text, caches
 * reflected handles to non-public Xamarin.Forms methods for callers to invoke, and configures the
 * Universal Image Loader with a disc cache on external storage. Init expects Forms.Context to be
 * an Activity and must run before the handles or ImageLoader are used.
 */
using System;
using System.Reflection;
using Android.Graphics;
using Java.IO;
using Com.Nostra13.Universalimageloader.Core;
using Com.Nostra13.Universalimageloader.Cache.Memory.Impl;
using Com.Nostra13.Universalimageloader.Core.Assist;
using Com.Nostra13.Universalimageloader.Cache.Disc.Impl;
using Com.Nostra13.Universalimageloader.Utils;

namespace Mirolor.XForms.Droid
{
	public class App
	{
		private static App shared;
		public MethodInfo GetRenderer { get; private set;}
		public MethodInfo SetRenderer { get; private set;}
		public MethodInfo SendAppearing { get; private set;}
		public MethodInfo SendDisappearing { get; private set;}
		public MethodInfo GetCellForPosition { get; private set;}
		public static App Shared
		{
			get
			{
				if (shared == null) {
					shared = new App ();
				}
				return shared;
			}
		}

		public void Init()
		{ 
			//隐藏标题
			Android.Widget.TextView v = null; 
			// GetIdentifier returns 0 when the platform has no such id, so the lookup is skipped
			// rather than calling FindViewById with an invalid id.
			int id = Xamarin.Forms.Forms.Context.Resources.GetIdentifier("action_bar_title", "id", "android"); 
			if(id>0) v = ((Android.App.Activity)Xamarin.Forms.Forms.Context).FindViewById<Android.Widget.TextView>(id); 
			if (v != null) v.Visibility = Android.Views.ViewStates.Gone;

			//初始化反射类
			Type platform = Type.GetType("Xamarin.Forms.Platform.Android.Platform,Xamarin.Forms.Platform.Android"); 
			GetRenderer = platform.GetMethod("GetRenderer", BindingFlags.NonPublic | BindingFlags.Static);
			SetRenderer = platform.GetMethod("SetRenderer",BindingFlags.NonPublic | BindingFlags.Static);

			Type pageType = Type.GetType("Xamarin.Forms.Page,Xamarin.Forms.Core"); 
			SendAppearing = pageType.GetMethod("SendAppearing",BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
			SendDisappearing=pageType.GetMethod("SendDisappearing",BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);

			Type renderBasetype = Type.GetType("Xamarin.Forms.Platform.Android.CellAdapter,Xamarin.Forms.Platform.Android");
			GetCellForPosition = platform.GetMethod("GetCellForPosition",BindingFlags.NonPublic | BindingFlags.Static);

			//初始化第三方图片加载
			InitImageLoader ();
		}
		
		/// <summary>
		/// 第三方图片加载器初始化
		/// </summary>
		void InitImageLoader()
		{
			try
			{
				// Creates a hidden folder under external storage, along with any missing parents,
				// and passes its path to the loader as the cache location.
				String SDStatus = Android.OS.Environment.ExternalStorageDirectory.AbsoluteFile+"/.temp_tmp";
				File file = new File(SDStatus); 
				file.Mkdirs();
				File cacheDir = StorageUtils.GetOwnCacheDirectory(Xamarin.Forms.Forms.Context, SDStatus);
				
				DisplayImageOptions options = new DisplayImageOptions.Builder()
					.CacheOnDisc(true)
					.ImageScaleType(ImageScaleType.Exactly)
					.BitmapConfig(Bitmap.Config.Rgb565)
					.ShowImageOnLoading(Resource.Drawable.friends_sends_pictures_no)
					.Build();
				ImageLoaderConfiguration.Builder builder = new ImageLoaderConfiguration.Builder(Xamarin.Forms.Forms.Context)
					.DefaultDisplayImageOptions(options)
					.DiscCache(new UnlimitedDiscCache(cacheDir))
					.MemoryCache(new WeakMemoryCache());
				ImageLoaderConfiguration configuration = builder.Build();
				ImageLoader.Instance.Init(configuration);
			}
			catch (Exception)
			{
				throw;
			}
			
		}
	}
}
