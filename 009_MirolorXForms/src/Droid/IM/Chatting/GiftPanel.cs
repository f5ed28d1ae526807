/*
 * Builds a paged gift picker: a list of IMApplication items becomes GiftGrid pages inside a
 * CCPFlipper, with a CCPDotView marking the current page and a header with a title and a point
 * count. Setting IMApplications inflates the layout, sizes the display area and registers the
 * panel as the flipper's page and measure listener. Pages are built only after the flipper reports
 * a nonzero width, which arrives through OnCCPFlipperMeasure and leads to refreshAppPanel and then
 * InitGiftGrid. A tap on a grid item reaches GiftItemClickListener, which passes the chosen item
 * to the listener set through setOnAppPanelItemClickListener.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Util;
using Mirolor.XCore.IM;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    public class GiftPanel : LinearLayout, IOnFlipperPageListener, IOnCCPFlipperMeasureListener
    {
        private const string TAG = "GiftPanel";
        private Context mContext;
        private IWindowManager mWindowManager;
        /// <summary>
        /// Custom portrait height in pixels; -1 means unset, and only a positive value replaces the
        /// default portrait height.
        /// </summary>
        private int mAppPanelHeight = -1;
        /// <summary>
        /// Item count used for the page calculation; the initial 7 is replaced by the list's count
        /// once a non-empty list is set.
        /// </summary>
        private int mCCPCapabilityItems = 7;
        private static int APP_PANEL_HEIGHT_LANDSCAPE = 158;
        private static int APP_PANEL_HEIGHT_PORTRAIT = 215;
        private static int APPPANEL_MAX_ROWS = 2;
        private static int APPPANEL_MIN_ROWS = 1;
        private static int APPPANEL_MIN_COLUMN = 1;
        /// <summary>
        /// Starts true so the first InitFlipperRotateMe call sizes the display area; setPanelHeight
        /// sets it again so the next call applies the new height.
        /// </summary>
        private bool mAppPanelHeightChange = true;
        private IOnGiftPanelItemClickListener mAppPanelItemClickListener;
        private CCPFlipper mFlipper;
        private CCPDotView mDotView;
        private List<XCore.IM.IMApplication> imApps = new List<XCore.IM.IMApplication>();
        public TextView titleView;
        public TextView subTitleView;
        private LinearLayout.LayoutParams mPanelLayoutParams;
        private List<GiftGrid> mAppGrid;
        /// <summary>
        /// mDisplayWidth always holds the shorter screen side and mDisplayHeight the longer one,
        /// whatever the current orientation.
        /// </summary>
        private int mDisplayWidth;
        private int mDisplayHeight;
        /// <summary>
        /// Grid size from the flipper's measure callback; while either is zero, InitGiftGrid builds
        /// no pages.
        /// </summary>
        private int mGridWidth;
        private int mGridHeight;
        private GiftPanelControl mAppPanelControl;
        private IOnGiftItemClickListener mCapabilityItemClickListener;

        public GiftPanel(Context context)
            : base(context)
        {
            this.mContext = context;
            this.mCapabilityItemClickListener = new GiftItemClickListener(this);
        }

        public GiftPanel(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            this.mContext = context;
            this.mCapabilityItemClickListener = new GiftItemClickListener(this);
        }

        public List<IMApplication> IMApplications
        {
            get
            {
                return imApps;
            }
            set
            {
                // A null list is replaced by an empty one, so later Count reads need no null
                // check; an empty list leaves the current pages as they are.
                imApps = value;
                if (imApps == null)
                {
                    imApps = new List<IMApplication>();
                }
                if (imApps.Count > 0)
                {
                    // The layout is inflated only on the first non-empty list; later sets reuse it.
                    InitGiftPanelControl();
                    InitGiftPanel();
                }
            }
        }

        public class GiftItemClickListener : Java.Lang.Object, IOnGiftItemClickListener
        {
            GiftPanel appPanel;

            public GiftItemClickListener(GiftPanel appPanel)
            {
                this.appPanel = appPanel;
            }

            /// <summary>
            /// The index is not used; only the item is passed on, and nothing happens while no
            /// panel listener is registered.
            /// </summary>
            public void onItemClick(int index, IMApplication imApp)
            {
                if (appPanel.mAppPanelItemClickListener == null)
                {
                    return;
                }

                appPanel.mAppPanelItemClickListener.OnGiftClick(imApp);
            }
        }

        private void InitGiftPanelControl()
        {
            // mCCPCapabilityItems takes the new item count so the page calculation matches the
            // list just set.
            mAppPanelControl = new GiftPanelControl(mContext, IMApplications);
            mCCPCapabilityItems = mAppPanelControl.IMApplications.Count;
        }

        private void InitGiftPanel()
        {
            mPanelLayoutParams = new LinearLayout.LayoutParams(
                    LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.WrapContent);

            // The cast requires the panel's Context to be an Activity. The sides are sorted: a
            // 1920x1080 landscape display gives mDisplayWidth 1080 and mDisplayHeight 1920.
            Display display = ((Activity)this.Context).WindowManager.DefaultDisplay;
            if (display.Width < display.Height)
            {
                this.mDisplayWidth = display.Width;
                this.mDisplayHeight = display.Height;
            }
            else
            {
                this.mDisplayWidth = display.Height;
                this.mDisplayHeight = display.Width;
            }
            if (mFlipper == null)
            {
                Inflate(Context, Resource.Layout.gift_panel, this);
            }
            mFlipper = (CCPFlipper)FindViewById(Resource.Id.gift_panel_flipper);
            mDotView = (CCPDotView)FindViewById(Resource.Id.gift_panel_dot);
            titleView = (TextView)FindViewById(Resource.Id.gift_panel_title);
            titleView.Text = "虚拟礼物";
            subTitleView = (TextView)FindViewById(Resource.Id.gift_panel_subtitle);
            // The point count comes from the first item's TotalPoints, or 0 for an empty list;
            // ResetPoint replaces the number later.
            int p = imApps != null && imApps.Count > 0 ? imApps[0].TotalPoints : 0;
            subTitleView.Text = "我的定心丸：" + p;
            // Exceptions from InitFlipper are caught and dropped; the header texts above are
            // already set by then.
            try
            {
                InitFlipper();
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Does nothing until InitGiftPanel has found the subtitle view.
        /// </summary>
        public void ResetPoint(int point)
        {
            if (subTitleView != null)
            {
                subTitleView.Text = "我的定心丸：" + point;
            }
        }



        /// <summary>
        /// Rebuilds every page and then returns the flipper and dots to the page shown before; any
        /// exception, such as a NullReferenceException while mFlipper is still null, is caught and
        /// ignored.
        /// </summary>
        public void refreshAppPanel()
        {
            try
            {
                int i = mFlipper.getCurrentIndex();
                InitGiftGrid();
                mFlipper.slipInto(i);
                mDotView.setSelectedDot(i);
            }
            catch(Exception e)
            {

            }
        }

        private void InitGiftGrid()
        {

            // No pages are built until a measure callback has supplied both sizes.
            if (mGridWidth == 0 || mGridHeight == 0)
            {
                return;
            }

            mAppGrid = new List<GiftGrid>();
            mFlipper.RemoveAllViews();
            // Item width and row height come from DensityUtil.GetMetricsDensity; columns and rows
            // are integer divisions of the measured grid by them.
            int itemWidth = DensityUtil.GetMetricsDensity(Context, 73);
            int rowsHeight = DensityUtil.GetMetricsDensity(Context, 125);
            RequestLayout();
            int columns = mGridWidth / itemWidth;
            int rows = mGridHeight / rowsHeight;
            // Rows are capped at two, and a zero result for columns or rows becomes one, so each
            // page holds at least one item.
            if (rows > APPPANEL_MAX_ROWS)
            {
                rows = APPPANEL_MAX_ROWS;
            }
            if (columns == 0)
            {
                columns = APPPANEL_MIN_COLUMN;
            }
            if (rows == 0)
            {
                rows = APPPANEL_MIN_ROWS;
            }
            // The height left over after the rows is split into rows+1 equal gaps. Example: if the
            // row height is 375 and mGridHeight is 400, rows is 1 and rowSpace is (400-375)/2 =
            // 12.
            int rowSpace = (mGridHeight - rowsHeight * rows) / (rows + 1);

            Log.Debug(TAG, "mGridHeight = " + mGridHeight + " rowsHeight = " + rowsHeight + " rows = " + rows);

            int itemsPerPage = columns * rows;
            // Adding 0.1 makes the division floating-point before Math.Ceiling. Example: 7 items
            // with 4 per page gives 7/4.1 ≈ 1.71, so 2 pages; 0 items give 0 pages.
            int pageCount = (int)Math.Ceiling(mCCPCapabilityItems / (itemsPerPage + 0.1));
            Log.Debug(TAG, "mCCPCapabilityItems = " + mCCPCapabilityItems + " itemsPerPage = " + itemsPerPage);

            Log.Debug(TAG, "pageCount = " + pageCount + " rowSpace = " + rowSpace);
            for (int i = 0; i < pageCount; i++)
            {
                // Each page gets the whole list together with its page index, items per page, page
                // count and column count.
                GiftGrid gridView = (GiftGrid)Inflate(Context, Resource.Layout.gift_grid, null);
                gridView.setAppPanelItems(IMApplications);
                gridView.setAppPanelBase(i, IMApplications.Count, itemsPerPage, pageCount, columns, mCCPCapabilityItems);
                gridView.setPanelVerticalSpacing(rowSpace);
                mFlipper.setInterceptTouchEvent(true);
                mFlipper.AddView(gridView, mPanelLayoutParams);
                mAppGrid.Add(gridView);
            }

            // on item click listener
            if (mAppGrid != null)
            {
                foreach (GiftGrid gridView in mAppGrid)
                {
                    gridView.setOnGiftItemClickListener(mCapabilityItemClickListener);
                }
            }

            // With no pages the dots are hidden; otherwise the dot count follows the page count
            // and the flipper's current index is applied again.
            if (mAppGrid.Count <= 0)
            {
                mDotView.Visibility = ViewStates.Gone;
            }
            else
            {
                mDotView.Visibility = ViewStates.Visible;
                mDotView.setDotCount(mAppGrid.Count);
                int index = mFlipper.getCurrentIndex();
                mFlipper.slipInto(index);
                mDotView.setSelectedDot(index);
            }

            // Resets mCCPCapabilityItems to the list size after the pages are built.
            computeCapabilityCount();
        }

        private void computeCapabilityCount()
        {
            mCCPCapabilityItems = IMApplications.Count;
        }

        /// <summary>
        /// Registering this panel for page and measure callbacks is what later starts page building
        /// through OnCCPFlipperMeasure.
        /// </summary>
        private void InitFlipper()
        {
            mFlipper.RemoveAllViews();
            mFlipper.setOnFlipperListner(this);
            mFlipper.setOnCCPFlipperMeasureListener(this);
            InitFlipperRotateMe();
        }

        public void InitFlipperRotateMe()
        {
            // Runs once per setting of the flag. In portrait the area gets the shorter side as
            // width and the custom height if set, else the converted portrait constant; in
            // landscape it gets the longer side and the converted landscape constant.
            if (mAppPanelHeightChange)
            {
                mAppPanelHeightChange = false;
                View mDefaultApp = FindViewById(Resource.Id.gift_panel_display_view);

                LinearLayout.LayoutParams defaultCapabilityLayout = (LinearLayout.LayoutParams)mDefaultApp.LayoutParameters;
                if (getWindowDisplayMode() == Android.Content.Res.Orientation.Portrait)
                {
                    int density = DensityUtil.GetMetricsDensity(Context, APP_PANEL_HEIGHT_PORTRAIT);
                    if (mAppPanelHeight > 0)
                    {
                        density = mAppPanelHeight;
                    }
                    defaultCapabilityLayout.Width = mDisplayWidth;
                    defaultCapabilityLayout.Height = density;
                }
                else
                {
                    defaultCapabilityLayout.Width = mDisplayHeight;
                    defaultCapabilityLayout.Height = DensityUtil.GetMetricsDensity(Context, APP_PANEL_HEIGHT_LANDSCAPE);
	            }
            mDefaultApp.LayoutParameters = defaultCapabilityLayout;
            }
        }

        public bool isPanelVisible()
        {
            return this.Visibility == ViewStates.Visible;
        }

        public void setOnAppPanelItemClickListener(IOnGiftPanelItemClickListener l)
        {
            mAppPanelItemClickListener = l;
        }

        private Android.Content.Res.Orientation getWindowDisplayMode()
        {
            // The window manager is fetched once and cached; a square display counts as landscape
            // because the check is strictly width < height.
            if (mWindowManager == null)
            {
                mWindowManager = (IWindowManager)mContext.GetSystemService("window");
            }
            Display display = mWindowManager.DefaultDisplay;
            return display.Width < display.Height ?
                Android.Content.Res.Orientation.Portrait : Android.Content.Res.Orientation.Landscape;
        }

        public void setPanelHeight(int height)
        {
            // Setting the same height schedules no resize; a new height takes effect only at the
            // next InitFlipperRotateMe call.
            if (mAppPanelHeight == height)
            {
                return;
            }

            mAppPanelHeight = height;
            mAppPanelHeightChange = true;
        }

        public void onFlipperPage(int startIndex, int finalIndex)
        {

        }

        public void OnCCPFlipperMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // Zero in either dimension is no usable measurement, so nothing is rebuilt.
            if (widthMeasureSpec == 0 || heightMeasureSpec == 0)
            {
                return;
            }

            // Only the width is taken from the callback; the grid height is fixed at 400 whatever
            // heightMeasureSpec holds, and every nonzero measure rebuilds all pages.
            mGridWidth = widthMeasureSpec;
            mGridHeight = 400;
            Log.Debug(TAG, "mGridWidth = " + mGridWidth + " mGridHeight = " + mGridHeight);
            refreshAppPanel();
        }
    }
}
