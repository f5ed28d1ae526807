/*
 * Lists the device's JPEG and PNG images grouped by parent folder and lets the user pick a folder
 * to choose photos from. OnCreate lays a title bar and back button over the inflated grid layout
 * and calls GetImages, which queries MediaStore on a background task and fills mGruopMap with
 * folder name to image paths. On the UI thread, SubGroupOfImage turns that map into ImageBean rows
 * for the GroupAdapter. Tapping a folder starts ShowImageActivity with that folder's paths. When
 * it returns Ok with a "PhotoList" bundle, the paths are sent through MessagingService and this
 * activity closes as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Xamarin.Forms.Platform.Android;

using Xamarin.Forms;
using ImageButton = Android.Widget.ImageButton;
using Mirolor.XForms.Services;

namespace Mirolor.XForms.Droid.Services.PhotoPickerService
{
    /**
    * 图片选取
    */
	[Activity]
    public class ShowGroupActivity : Activity
    {
        private ProgressDialog mProgressDialog;
        /// <summary>
        /// Keyed by the parent directory's name alone, so folders with the same name under
        /// different paths share one group. Written by the background scan in GetImages and read on
        /// the UI thread once the scan has posted back.
        /// </summary>
        private Dictionary<string, List<string>> mGruopMap = new Dictionary<string, List<string>>();
        /// <summary>
        /// Rows shown in the grid; ItemClick indexes it by grid position, so it must be the same
        /// list that was handed to the adapter.
        /// </summary>
        private List<ImageBean> list = new List<ImageBean>();
        private GroupAdapter adapter;
        private GridView mGroupGridView;

        private TextView titleView;
        private ImageButton backBtn;

		protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
			var rootView = (FrameLayout)LayoutInflater.Inflate(Resource.Layout.activity_main, null);
			rootView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			rootView.SetBackgroundColor(Color.FromHex("333333").ToAndroid());

			var titleBar = new LinearLayout(this);
			// The bar is 46 dp tall, converted to pixels; the grid's 48 dp top margin below keeps
			// it clear of the bar.
			var titleBarParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, (int)Forms.Context.ToPixels(46), GravityFlags.Top);
			titleBar.SetBackgroundColor(Color.Gray.MultiplyAlpha(0.2).ToAndroid());

			backBtn = new ImageButton(this);
			backBtn.SetBackgroundColor(Color.Transparent.ToAndroid());
			backBtn.Click += (sender, e) =>
			{
				Finish();
			};
			backBtn.SetImageDrawable(ResourceManager.GetDrawable(Forms.Context.Resources, "btn_back_wx.png"));
			var backParams = new FrameLayout.LayoutParams((int)Forms.Context.ToPixels(30), (int)Forms.Context.ToPixels(30), GravityFlags.Top | GravityFlags.Left);
			backParams.TopMargin = (int)Forms.Context.ToPixels(8);
			backParams.LeftMargin = (int)Forms.Context.ToPixels(10);
			backBtn.LayoutParameters = backParams;

			titleView = new TextView(this);
			var titleParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, GravityFlags.Top | GravityFlags.CenterHorizontal);
			titleParams.TopMargin = (int)Forms.Context.ToPixels(8);
			titleParams.LeftMargin = (int)Forms.Context.ToPixels(10);
			titleView.LayoutParameters = titleParams;
			titleView.SetTextColor(Color.White.ToAndroid());
			titleView.SetTextSize(Android.Util.ComplexUnitType.Dip, 16);
			titleView.Text = "本地相册";

			rootView.AddView(titleBar, titleBarParams);
			rootView.AddView(backBtn);
			rootView.AddView(titleView);
			SetContentView(rootView);

			// main_grid comes from the inflated activity_main layout, so the lookup only finds it
			// after SetContentView.
			mGroupGridView = (GridView)FindViewById(Resource.Id.main_grid);
			var gridParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			gridParams.TopMargin = (int)Forms.Context.ToPixels(48);
			mGroupGridView.LayoutParameters = gridParams;

            // Returns at once; the grid has no adapter, and therefore nothing to click, until the
            // background scan posts its result.
            GetImages();
            mGroupGridView.ItemClick += (sender, e) =>
            {
                // Maps the clicked position to a folder name, then looks up every path collected
                // for that folder.
                List<string> childList = mGruopMap[list[e.Position].FolderName];
                Intent mIntent = new Intent(this, typeof(ShowImageActivity));

                mIntent.PutStringArrayListExtra("data", childList);
                mIntent.PutExtra("title", list[e.Position].FolderName);

                // Request code 0; OnActivityResult does not check it.
                StartActivityForResult(mIntent,0);
            };

            ActionBar.Hide();
		}
		/////当从图片浏览界面回来时 
		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			Console.WriteLine("close in ok");
			// Closing the child screen without setting a result leaves the default Canceled, so
			// nothing is sent and this screen stays open.
			if (resultCode == Result.Ok)
			{
				Console.WriteLine("close in ok");
				Bundle bundle = data.Extras;

				if (bundle != null)
				{
					// Shadows the list field; this holds the selected paths that ShowImageActivity
					// put under "PhotoList".
					var list = bundle.GetStringArrayList("PhotoList");

					List<string> list1 = new List<string>();
					foreach (var item in list)
						list1.Add(item);
                    MessagingService service1 = new MessagingService();
                    service1.Send(PhotoPickerMessage.Instance, "ReceivePhotoPickerService", list1);

					Console.WriteLine("close in ok1");
					// Closes the folder screen too, so both picker screens are gone once a
					// selection has been delivered.
					Finish();
				}
			}
		}

		private void backBtn_Click(object sender, EventArgs e)
        {
            Finish();
        }

        /**
         * 获取图片的地址
         */
        private void GetImages()
        {
            // "mounted" is the value of Android's Environment.MEDIA_MOUNTED. Without it a toast is
            // shown and no scan runs, so the grid never gets an adapter.
            if (!Android.OS.Environment.ExternalStorageState.Equals("mounted"))
            {
                Toast.MakeText(this, "暂无外部存储", ToastLength.Short).Show();
                return;
            }
            //显示进度条
            mProgressDialog = ProgressDialog.Show(this, null, "正在加载...");

            Task.Run(() =>
            {
                try
                {
                Android.Net.Uri mImageUri = Android.Provider.MediaStore.Images.Media.ExternalContentUri;
                ContentResolver mContentResolver = this.ContentResolver;

                // Matches either MIME type and sorts by date_modified ascending, so each folder's
                // paths are stored oldest-modified first.
                Android.Database.ICursor mCursor = mContentResolver.Query(mImageUri, null,"mime_type=? or mime_type=?",new string[] { "image/jpeg", "image/png" }, "date_modified");

                // Each row's "_data" column holds the file path; for /sdcard/DCIM/Camera/a.jpg the
                // group key is "Camera".
                while (mCursor.MoveToNext())
                {
                    //获取图片的路径
                    var mImagePath = mCursor.GetString(mCursor.GetColumnIndex("_data"));

                    //获取该图片的父路径名
                    String mfolder = new Java.IO.File(mImagePath).ParentFile.Name;

                    //根据父路径名将图片放入到mGroupMap中
                    if (!mGruopMap.Keys.Contains(mfolder))
                    {
                        List<string> mChildList = new List<string>();
                        mChildList.Add(mImagePath);
                        mGruopMap.Add(mfolder, mChildList);
                    }
                    else
                    {
                        mGruopMap[mfolder].Add(mImagePath);
                    }
                }
                mCursor.Close();
                }
                catch (Exception ex)
                {
                    // A failure in the query or loop is only logged; the map keeps whatever rows
                    // were read before it, and the UI step below still runs.
                    Console.WriteLine(ex);
                }

                // The progress dialog and the grid adapter may only be touched on the UI thread.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    // 图片扫描完成
                    mProgressDialog.Dismiss();
                    // The assignment replaces list so ItemClick positions line up with the
                    // adapter; SubGroupOfImage returns null when no images were found, and the
                    // adapter then gets an empty list.
                    adapter = new GroupAdapter(this, list = SubGroupOfImage(mGruopMap) ?? new List<ImageBean>(),mGroupGridView);
                    mGroupGridView.Adapter = adapter;

                });
            });
        }

        /**
         * 组装分组界面GridView的数据源，因为我们扫描手机的时候将图片信息放在HashMap中
         * 所以需要遍历HashMap将数据组装成List
         */
        private List<ImageBean> SubGroupOfImage(Dictionary<string, List<string>> mGruopMap)
        {
            // An empty map yields null rather than an empty list; GetImages substitutes an empty
            // list.
            if(mGruopMap.Count() == 0){
                return null;
            }
            List<ImageBean> list = new List<ImageBean>();

            foreach(var item in mGruopMap){
                ImageBean mImageBean = new ImageBean();
                String key = item.Key;
                List<string> value = item.Value;
                mImageBean.FolderName = key;
                mImageBean.ImageCounts = value.Count();
                // Every list in the map was created holding one path, so index 0 exists; it is the
                // folder's first path in query order.
                mImageBean.TopImagePath = value[0];

                list.Add(mImageBean);
            }
            return list;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Empties the image loader's in-memory cache when this screen is destroyed.
            Com.Nostra13.Universalimageloader.Core.ImageLoader.Instance.ClearMemoryCache();
        }
    }
}
