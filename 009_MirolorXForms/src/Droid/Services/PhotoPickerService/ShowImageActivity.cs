/*
 * Shows one folder's images in a grid so the user can select some, then hands the chosen paths
 * back to the screen that started it. OnCreate reads the "title" and "data" extras, builds top and
 * bottom bars over the inflated grid layout, and gives the path list to ChildAdapter, which tracks
 * what is selected. Preview opens PreviewDialogActivity with the current selection. Finish puts
 * the selection under "PhotoList", sets the result to Ok and closes, which ShowGroupActivity's
 * OnActivityResult picks up.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Runtime;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using ImageButton = Android.Widget.ImageButton;

using Mirolor.XForms.Services;

namespace Mirolor.XForms.Droid.Services.PhotoPickerService
{
    /**
    * 浏览的子列表 
    */
    [Activity]
    public class ShowImageActivity : Activity
    {
        private GridView mGridView;
        private List<string> list;
        private ChildAdapter adapter;
        public Android.Widget.Button finishBtn { get; set; }

        private TextView titleView;
        private ImageButton backBtn;

		protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
			var rootView = (FrameLayout)LayoutInflater.Inflate(Resource.Layout.show_image_activity, null);
			rootView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			rootView.SetBackgroundColor(Color.FromHex("333333").ToAndroid());

			var titleBar = new LinearLayout(this);
			titleBar.LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, (int)Forms.Context.ToPixels(46), GravityFlags.Top);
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
			// The folder name that ShowGroupActivity passed as "title".
			titleView.Text = Intent.GetStringExtra("title");

			rootView.AddView(titleBar);
			rootView.AddView(backBtn);
			rootView.AddView(titleView);
			SetContentView(rootView);

			mGridView = (GridView)FindViewById(Resource.Id.child_grid);
			var gridParams = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			gridParams.TopMargin = (int)Forms.Context.ToPixels(48);
			// The 48 dp bottom margin keeps the grid above the 46 dp bottom bar, as the top margin
			// does for the title bar.
			gridParams.BottomMargin = (int)Forms.Context.ToPixels(48);
			mGridView.LayoutParameters = gridParams;
            ActionBar.Hide();

            // The launching intent must carry "data"; a missing extra gives null and ToList would
            // throw.
            list = Intent.GetStringArrayListExtra("data").ToList();

			var pageView = new LinearLayout(this);
			pageView.LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, (int)Forms.Context.ToPixels(46), GravityFlags.Bottom);
			pageView.SetBackgroundColor(Color.Gray.MultiplyAlpha(0.2).ToAndroid());

			var previewBtn = new Android.Widget.Button(this);
			previewBtn.SetBackgroundColor(Color.Transparent.ToAndroid());
			previewBtn.Text = "预览";
			previewBtn.SetTextSize(Android.Util.ComplexUnitType.Dip, 16);
			previewBtn.SetTextColor(Color.White.ToAndroid());
			previewBtn.TextAlignment = Android.Views.TextAlignment.Center;

			var params6 = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, (int)Forms.Context.ToPixels(40), GravityFlags.Bottom | GravityFlags.Left);
			params6.BottomMargin = (int)Forms.Context.ToPixels(8);
			params6.LeftMargin = (int)Forms.Context.ToPixels(10);
			previewBtn.LayoutParameters = params6;
			previewBtn.Click += previewBtn_Click;

			finishBtn = new Android.Widget.Button(this);
			finishBtn.SetBackgroundColor(Color.Transparent.ToAndroid());
			finishBtn.Text = "完成";
			finishBtn.TextAlignment = Android.Views.TextAlignment.Center;
			finishBtn.SetTextSize(Android.Util.ComplexUnitType.Dip, 16);
			finishBtn.SetTextColor(Color.White.ToAndroid());

			var params7 = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, (int)Forms.Context.ToPixels(40), GravityFlags.Bottom | GravityFlags.Right);
			params7.BottomMargin = (int)Forms.Context.ToPixels(8);
			params7.RightMargin = (int)Forms.Context.ToPixels(10);
			finishBtn.LayoutParameters = params7;
			finishBtn.Click += finishBtn_Click;

			// Added after the inflated grid, so in the FrameLayout these bars and buttons draw on
			// top of it.
			rootView.AddView(pageView);
			rootView.AddView(previewBtn);
			rootView.AddView(finishBtn);

			// The adapter receives the same list instance held in the list field.
			adapter = new ChildAdapter(this, list, mGridView);

            mGridView.Adapter = adapter;
		}

		void finishBtn_Click(object sender, EventArgs e)
		{
			var selectItems = adapter.GetSelectItems();
			// With nothing selected no result is set, so the caller gets Canceled and stays open;
			// the screen still closes.
			if (selectItems.Count != 0)
			{
				Console.WriteLine("close in ");
				// Reuses the launching intent, so the returned intent still carries "data" and
				// "title" alongside "PhotoList".
				Intent intent = this.Intent;
				Bundle bundle = new Bundle();
				bundle.PutStringArrayList("PhotoList", selectItems);
				intent.PutExtras(bundle);
				finishBtn.Enabled = false;
				SetResult(Result.Ok, intent);
			}
			Finish();
		}

		void previewBtn_Click(object sender, EventArgs e)
		{
			var selectItems = adapter.GetSelectItems();
			// Preview does nothing until at least one image is selected.
			if (selectItems.Count == 0)
			{
				return;
			}

			Console.WriteLine(selectItems.ToArray());

			Intent mIntent = new Intent(this, typeof(Services.PhotoBrowserService.PreviewDialogActivity));
			mIntent.PutStringArrayListExtra(Services.PhotoBrowserService.PreviewDialogActivity.EXTRA_PHOTOS, selectItems);
			StartActivity(mIntent);
		}

        /// <summary>
        /// Only the base behavior: the screen closes without a result, so the caller sees Canceled.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
		}

		protected override void OnDestroy()
        {
            base.OnDestroy();
            // Empties the image loader's in-memory cache when this screen is destroyed.
            Com.Nostra13.Universalimageloader.Core.ImageLoader.Instance.ClearMemoryCache();
        }
    }
}
