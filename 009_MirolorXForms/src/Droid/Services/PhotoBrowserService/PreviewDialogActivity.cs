/*
 * Full-screen activity that shows the URL list from its intent in a swipeable pager, with a page
 * counter. OnCreate builds the view tree in code: the pager underneath, with a translucent 46dp
 * bar, a back button and a title over it. It then reads the extras and, if any photos came, wires
 * up the adapter and the page-change handler. The current page is kept 1-based throughout and
 * drives the "n/total" title.
 */
using System;
using System.Dynamic;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;

using Com.Nostra13.Universalimageloader.Core;

using Xamarin.Forms;
using ImageButton = Android.Widget.ImageButton;
using Button = Android.Widget.Button;
using Xamarin.Forms.Platform.Android;

using Mirolor.XCore.Services;
using Mirolor.XForms.Services;

namespace Mirolor.XForms.Droid.Services.PhotoBrowserService{
	[Activity ()]
	public class PreviewDialogActivity : Activity {
		public static String EXTRA_PHOTOS = "extra_photos";
		public static String EXTRA_NOWCURRENT = "extra_nowCurrent";
		private ImageViewPager viewpager;
		private ImageViewPagerAdapter mAdapter;

		private TextView titleView;
		private ImageButton backBtn;
		private Button saveBtn;


		private List<string> photoList;
		private int totalPage;
		/// <summary>
		/// One-based index of the shown photo; 1 is used when the intent carries no value.
		/// </summary>
		private int nowCurrent = 1;

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			this.viewpager = new ImageViewPager(this);

			FrameLayout layout = new FrameLayout (this);
			layout.LayoutParameters = new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

			FrameLayout.LayoutParams frameLayout = new FrameLayout.LayoutParams (
				ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);


			layout.SetBackgroundColor (Color.FromHex ("333333").ToAndroid ());

			LinearLayout navViewGroup = new LinearLayout (this);
			FrameLayout.LayoutParams navGroupParams = new FrameLayout.LayoutParams
				(ViewGroup.LayoutParams.MatchParent, (int)Forms.Context.ToPixels (46), GravityFlags.Top);

			navViewGroup.SetBackgroundColor (Color.Gray.MultiplyAlpha(0.2).ToAndroid ());

			this.backBtn = new ImageButton (this);
			this.backBtn.SetBackgroundColor (Color.Transparent.ToAndroid ());
			this.backBtn.Click += backBtn_Click;

			this.backBtn.SetImageDrawable (Forms.Context.Resources.GetDrawable ("btn_back.png"));

			FrameLayout.LayoutParams backParams = new FrameLayout.LayoutParams
				((int)Forms.Context.ToPixels (30), (int)Forms.Context.ToPixels (30), 
					GravityFlags.Top | GravityFlags.Left);
			backParams.TopMargin = (int)Forms.Context.ToPixels (8);
			backParams.LeftMargin = (int)Forms.Context.ToPixels (10);

			this.backBtn.LayoutParameters = backParams;


			this.titleView = new TextView (this);
			FrameLayout.LayoutParams titleParams = new FrameLayout.LayoutParams
				(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, GravityFlags.Top | GravityFlags.CenterHorizontal);
			titleParams.TopMargin = (int)Forms.Context.ToPixels (8);
			titleParams.LeftMargin = (int)Forms.Context.ToPixels (10);

			this.titleView.LayoutParameters = titleParams;
			this.titleView.SetTextColor (Color.White.ToAndroid ());
			this.titleView.SetTextSize (Android.Util.ComplexUnitType.Dip, 16);

			this.saveBtn = new Button (this);
			this.saveBtn.SetBackgroundColor (Color.Transparent.ToAndroid ());
			this.saveBtn.Text = "保存到本地";
			this.saveBtn.Click += this.saveBtn_Click;

			FrameLayout.LayoutParams saveParams = new FrameLayout.LayoutParams
				(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent,
					GravityFlags.Top | GravityFlags.Right);
			saveParams.TopMargin = (int)Forms.Context.ToPixels (8);
			saveParams.RightMargin = (int)Forms.Context.ToPixels (10);
			this.saveBtn.LayoutParameters = saveParams;

			// Children of a FrameLayout are stacked in the order they are added, so the pager goes
			// first and the bar, back button and title draw over it.
			layout.AddView (this.viewpager, frameLayout);
			layout.AddView (navViewGroup, navGroupParams);
			layout.AddView (this.backBtn);
			layout.AddView (this.titleView);

			SetContentView (layout);
			this.ActionBar.Hide ();

			// Without photos, the activity stays open showing only the empty layout and the back
			// button.
			if (!IntentData ()) {
				return;
			}

			InitUI ();
		}

		void saveBtn_Click (object sender, EventArgs e){
		}

		void backBtn_Click (object sender, EventArgs e){
			this.Finish ();
		}

		/// <summary>
		/// Reads the photo list and the start page; returns false when the list is empty, so that
		/// InitUI is not run.
		/// </summary>
		public bool IntentData() {

			photoList = Intent.GetStringArrayListExtra(EXTRA_PHOTOS).ToList();
			nowCurrent = Intent.GetIntExtra(EXTRA_NOWCURRENT, 1);

			if (photoList == null || photoList.Count == 0) {
				return false;
			}

			return true;

		}

		//初始化
		public void InitUI() {

			// ShowPageNum runs before the adapter is set, so the title shows even before any
			// page-change event.
			totalPage = photoList.Count();
			ShowPageNum ();
			this.mAdapter = new ImageViewPagerAdapter (this, photoList, nowCurrent);
			//设置滑动性
			this.viewpager.SetSlideable (true);
			//设置adapter
			this.viewpager.Adapter = mAdapter;
			//设置缓加载的页数
			this.viewpager.OffscreenPageLimit = totalPage;

			// A start page past the end resets to the first page.
			if (nowCurrent > photoList.Count())
			{
				nowCurrent = 1;
			}

			if (photoList.Count() > 1) {
				// SetCurrentItem takes a zero-based index, hence the minus one; with one photo the
				// pager is already on it.
				this.viewpager.SetCurrentItem (nowCurrent - 1, false);
			}

			// Pager positions are zero-based: selecting position 2 of 5 sets nowCurrent to 3 and
			// the title to "3/5".
			this.viewpager.PageSelected += (sender, e) => {
				nowCurrent = e.Position+1;
				ShowPageNum();
			};
		}

		protected void ShowPageNum(){
			this.titleView.Text = nowCurrent + "/" + totalPage;
		}

		protected override void OnDestroy()	{
			base.OnDestroy ();
			// Clears the image loader's shared memory cache when the preview closes.
			ImageLoader.Instance.ClearMemoryCache ();
		}
	}
}
