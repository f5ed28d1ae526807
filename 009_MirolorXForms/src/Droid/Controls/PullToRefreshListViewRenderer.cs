/*
 * Android renderer for PullToRefreshListView that replaces the built-in pull-to-refresh with its
 * own header driven by raw touch events, adds a "loading more" footer, and keeps a registry of
 * image views found inside cells. OnElementChanged inflates the header, measures it and hides it
 * with a negative top padding equal to its height, placing it ahead of any Forms header view.
 * While the first row is visible, DispatchTouchEvent moves a state machine between DONE,
 * PULL_To_REFRESH, RELEASE_To_REFRESH and REFRESHING, and ChangeHeaderViewByState redraws the
 * header for each state. Releasing in RELEASE_To_REFRESH sets IsNewRefreshing and runs
 * RefreshCommand; the header collapses again when the element sets IsNewRefreshing back to false.
 * CurrentImageViews is filled by ExtViewCellRender; images reload when scrolling goes idle and are
 * flagged stale on a new items source or when a refresh ends.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Button = Xamarin.Forms.Button;
using View = Android.Views.View;
using ListView = Xamarin.Forms.ListView;
using ProgressBar = Android.Widget.ProgressBar;
using System.ComponentModel;
using Mirolor.XPlatforms.Devices;
using Mirolor.XCore;

namespace Mirolor.XForms.Droid.Controls
{
    /// <summary>
    /// Pairs a cell's root Android view with the ExtAndroidImageView instances found inside it;
    /// ExtViewCellRender matches recycled views against Cell.
    /// </summary>
    public class CellImageList : Java.Lang.Object
    {
        public List<ExtAndroidImageView> CellImages { get; set; }
        public View Cell { get; set; }
    }
    public class PullToRefreshListViewRenderer : ListViewRenderer, AbsListView.IOnScrollListener,ICacheImageListView
	{


        /// <summary>
        /// The footer is built once here and only attached later by UpdateFooter; CurrentImageViews
        /// must exist before any cell is created, because cell rendering adds to it.
        /// </summary>
        public PullToRefreshListViewRenderer()
        {
            InitFooterView();

            CurrentImageViews = new List<CellImageList>();
        }


        /// <summary>
        /// Written by the element through SetCanScrollDelegate.
        /// </summary>
        bool canUserScroll = true;

        protected override void OnElementChanged(ElementChangedEventArgs<ListView> e)
        {
            base.OnElementChanged(e);
            if (Control != null)
            {
                Control.LongClickable = (Element as Mirolor.XForms.Controls.PullToRefreshListView).IsLongClickable;

                var element = Element as Mirolor.XForms.Controls.PullToRefreshListView;

                element.RefreshImage = new Action(() => { });

                if (element != null)
                {
                    // Estimates the content's vertical scroll offset in dp, treating every row as
                    // cellHeight dp except position 0, which counts as headerHeight. Example at 2
                    // px per dp: first visible position 2, its top at -30 px, cellHeight 50 gives
                    // 30 + 2 * 100 = 230 px; headerHeight 80 adds 160 - 100 = 60, so 290 px,
                    // returned as 145 dp.
                    element.GetContentScrollYDelegate =
                        (cellHeight, headerHeight) =>
                        {
                            if (Control.ChildCount > 0)
                            {
                                var deviceExntend = Mirolor.XCore.ObjectContainer.Resolve<IDeviceExtend>();
                                var cell = Control.GetChildAt(0);
                                int top = -cell.Top + (int)(Control.FirstVisiblePosition * deviceExntend.ConvertDpToPx(cellHeight));

                                if (Control.FirstVisiblePosition > 0)
                                {
                                    top += (int)(deviceExntend.ConvertDpToPx(headerHeight) - deviceExntend.ConvertDpToPx(cellHeight));
                                }
                                return deviceExntend.ConvertPxToDp(top);
                            }
                            // With no child views there is nothing to measure, so the offset is
                            // reported as 0.
                            return 0;
                        };

                    element.SetCanScrollDelegate = f =>
                    {
                        canUserScroll = f;
                    };
                }
                // Keeps a reference to this renderer in the Android list view's Tag.
                Control.Tag = this;


                // Runs after base.OnElementChanged because the header setup needs Control to
                // exist.
                InitRefreshView(Context);




                Control.Scroll += Control_Scroll;

                Control.ScrollStateChanged += Control_ScrollStateChanged;


                // The Forms pull-to-refresh is turned off so that only the custom header reacts to
                // pulls.
                Element.IsPullToRefreshEnabled = false;
            }

        }
        /// <summary>
        /// Last scroll state reported by ScrollStateChanged; the image loading loop checks it
        /// between images.
        /// </summary>
        ScrollState scrollState;
        /// <summary>
        /// Images load only once scrolling settles to Idle, walking every registered cell; if the
        /// state changes mid-loop, the check ends the current cell's pass early.
        /// </summary>
        protected void Control_ScrollStateChanged(object sender, AbsListView.ScrollStateChangedEventArgs e)
        {
            var element = Element as Mirolor.XForms.Controls.PullToRefreshListView;
            scrollState = e.ScrollState;
            if (element != null&&e.ScrollState==ScrollState.Idle) {

                foreach (var cellimagelist in CurrentImageViews)
                {
                    foreach (var i in cellimagelist.CellImages)
                    {
                        if (scrollState != ScrollState.Idle)break;
                        i.LoadImage();
                    }
                }

            }
            else
            {
            }
        }



        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // The footer follows IsLoadingMoreData: attached while true, removed while false.
            if (e.PropertyName == Mirolor.XForms.Controls.PullToRefreshListView.IsLoadingMoreDataProperty.PropertyName)
            {
                UpdateFooter();
            }

            // This is how a refresh ends: once the element clears IsNewRefreshing while the header
            // is not already DONE, the header collapses.
            if (e.PropertyName == Mirolor.XForms.Controls.PullToRefreshListView.IsNewRefreshingProperty.PropertyName&&state!=DONE&& !(Element as Mirolor.XForms.Controls.PullToRefreshListView).IsNewRefreshing)
            {
                state = DONE;
                ChangeHeaderViewByState();
            }

            // A new items source makes every registered image stale, so recycled cells reload
            // their images in GetCellCore instead of showing old content.
            if (e.PropertyName ==ItemsView<Cell>.ItemsSourceProperty.PropertyName)
            {

                foreach (var cellimagelist in CurrentImageViews)
                {
                    foreach (var i in cellimagelist.CellImages)
                    {
                        i.IsNeedUpdataImage = true;
                    }
                }


            }

        }
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            
        }


        

        private void UpdateFooter()
        {


            var element = Element as Mirolor.XForms.Controls.PullToRefreshListView;
            if (element.IsLoadingMoreData)
            {
                Control.AddFooterView(footerView);
            }
            else
            {
                Control.RemoveFooterView(footerView);
            }

        }

        /// <summary>
        /// Builds the pull header and the rotation animations. The header is measured before the
        /// padding is set, so headerContentHeight is its natural height; that value is both the
        /// hidden offset and the pull distance needed to arm a refresh.
        /// </summary>
        void InitRefreshView(Context context)
        {
            Control.CacheColorHint = context.Resources.GetColor(Android.Resource.Color.Transparent);
            inflater = LayoutInflater.From(Context);
            refreshView = (LinearLayout)inflater.Inflate(Resource.Layout.pull_to_refresh, null);

            lvHeaderTipsTv = (TextView)refreshView.FindViewById(Resource.Id.lvHeaderTipsTv);
            // This text view is created on its own rather than found in the inflated layout, so it
            // is not part of the header's view tree.
            lvHeaderLastUpdatedTv = new TextView(Context);
            lvHeaderArrowIv = (ImageView)refreshView.FindViewById(Resource.Id.lvHeaderArrowIv);
            lvHeaderArrowIv.SetMinimumWidth(70);
            lvHeaderArrowIv.SetMinimumHeight(50);

            lvHeaderProgressBar = (ProgressBar)refreshView.FindViewById(Resource.Id.lvHeaderProgressBar);
            MeasureView(refreshView);
            headerContentHeight = refreshView.MeasuredHeight;

            var deviceExntend = Mirolor.XCore.ObjectContainer.Resolve<IDeviceExtend>();

            // A negative top padding the size of the header pushes it out of sight above the list.
            refreshView.SetPadding(0, -1 * headerContentHeight, 0, 0);
            refreshView.Invalidate();
            AddHeaderView(refreshView);
            Control.SetOnScrollListener(this);
            // The arrow turns 0 to -180 degrees in 250 ms when a release would refresh, and back
            // in 200 ms; FillAfter keeps the final angle after each animation.
            animation = new RotateAnimation(0.0f, -180.0f, Dimension.RelativeToParent, 0.5f, Dimension.RelativeToParent, 0.5f);
            animation.Interpolator = new LinearInterpolator();
            animation.Duration = 250;
            animation.FillAfter = true;
            reverseAnimation = new RotateAnimation(-180.0f, 0.0f, Dimension.RelativeToParent, 0.5f, Dimension.RelativeToParent, 0.5f);
            reverseAnimation.Interpolator = new LinearInterpolator();
            reverseAnimation.Duration = 200;
            reverseAnimation.FillAfter = true;
            // Starts collapsed, and pulls are ignored until a scroll event reports the first item
            // at position 0.
            state = DONE;
            isRefreshable = false;
        }



        /// <summary>
        /// When the Forms renderer already has a header view, it is removed and re-added after the
        /// refresh header, so the refresh header stays first in the list.
        /// </summary>
        void AddHeaderView(LinearLayout refreshView)
        {
            var layout = GetListViewHeaderView();
            if (layout != null)
            {

                Log.Debug(nameof(PullToRefreshListViewRenderer), "===============" + layout.ToString());
                Control.RemoveHeaderView(layout);
                Control.AddHeaderView(refreshView);
                Control.AddHeaderView(layout);
            }
            else
            {
                Control.AddHeaderView(refreshView);
            }

        }


        /// <summary>
        /// Reads the base renderer's non-public headerView field through reflection. Null comes
        /// back if the type, that field, the base type's container field or its Control property
        /// cannot be found; only headerView's value is returned, and that too is null when it is
        /// not a ViewGroup.
        /// </summary>
        protected ViewGroup GetListViewHeaderView()
        {
            var type = Type.GetType("Xamarin.Forms.Platform.Android.ListViewRenderer,Xamarin.Forms.Platform.Android");
            if (type == null)
            {
                return null;
            }

            var headerViewField = type.GetField("headerView", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);

            if (headerViewField == null)
            {
                return null;
            }

            var containerView = type.BaseType;
            var containerField = type.BaseType.GetField("container", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
            if (containerField == null)
            {
                return null;
            }


            var controlProperty = type.BaseType.GetProperty("Control", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
            if (controlProperty == null)
            {
                return null;
            }



            return headerViewField.GetValue(this) as ViewGroup;
        }

        /// <summary>
        /// Measures a view that is not yet attached. A width spec built from a parent spec of 0
        /// leaves the width unconstrained; the height is exact only if the layout params give a
        /// positive height, otherwise it is unspecified, so MeasuredHeight becomes the content's
        /// natural height.
        /// </summary>
        void MeasureView(View child)
        {
            ViewGroup.LayoutParams p = child.LayoutParameters;
            if (p == null)
            {
                p = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            }

            int childWidthSpec = ViewGroup.GetChildMeasureSpec(0, 0, p.Width);
            int lpHeight = p.Height;
            int childHeightSpec;
            if (lpHeight > 0)
            {
                childHeightSpec = MeasureSpec.MakeMeasureSpec(lpHeight, MeasureSpecMode.Exactly);
            }
            else
            {
                childHeightSpec = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            }
            child.Measure(childWidthSpec, childHeightSpec);
        }


        /// <summary>
        /// Footer row: a 26 dp progress spinner, then grey 14 dp text indented 10 dp, with 10 dp
        /// padding above and below.
        /// </summary>
        void InitFooterView()
        {
            footerView = new LinearLayout(Context);
            footerView.Orientation = Android.Widget.Orientation.Horizontal;
            footerView.SetGravity(GravityFlags.Center);
            var progress = new ProgressBar(Context);
            var progressWidth = Forms.Context.ToPixels(26);
            var layoutParmas = new LinearLayout.LayoutParams((int)progressWidth, (int)progressWidth);
            var text = new TextView(Context);
            var textMoring = Forms.Context.ToPixels(10);
            text.SetPadding((int)textMoring, 0, 0, 0);
            text.Text = "正在加载数据...";
            text.SetTextSize(Android.Util.ComplexUnitType.Dip, 14);
            text.SetTextColor(Color.FromHex("B4BCBC").ToAndroid());
            footerView.AddView(progress, layoutParmas);
            footerView.AddView(text);


            footerView.SetPadding(0, (int)textMoring, 0, (int)textMoring);


        }

        /// <summary>
        /// Pull tracking is enabled only while the first visible item is position 0, which is the
        /// refresh header.
        /// </summary>
        void Control_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {

            if (e.FirstVisibleItem == 0)
            {
                isRefreshable = true;
            }
            else {
                isRefreshable = false;
            }

        }

        /// <summary>
        /// Tracks pull gestures while the list is at the top, then always passes the event on to
        /// base, so normal scrolling and clicks still work. startY is recorded once per gesture, on
        /// Down or on the first Move, and Up clears the record.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            if (isRefreshable)
            {
                switch (ev.Action)
                {
                    case MotionEventActions.Down:
                        if (!isRecored)
                        {
                            isRecored = true;
                            startY = (int)ev.GetY();
                        }
                        break;
                    case MotionEventActions.Up:
                        // On release, a pull that never reached the threshold just collapses; an
                        // armed pull switches to REFRESHING and starts the refresh. Nothing
                        // changes during REFRESHING or LOADING.
                        if (state != REFRESHING && state != LOADING)
                        {
                            if (state == PULL_To_REFRESH)
                            {
                                state = DONE;
                                ChangeHeaderViewByState();
                            }
                            if (state == RELEASE_To_REFRESH)
                            {
                                state = REFRESHING;
                                ChangeHeaderViewByState();
                                OnLvRefresh();
                            }
                        }

                        isRecored = false;
                        isBack = false;

                        break;
                    case MotionEventActions.Move:
                        int tempY = (int)ev.GetY();
                        if (!isRecored)
                        {
                            isRecored = true;
                            startY = tempY;
                        }
                        // 保证在设置padding的过
                        // 程中，当前的位置一直是在head，否则如果当列表超出屏幕的话，当在上推的
                        // 时候，列表会同时进行滚动，这样会影响数据的判断
                        if (state != REFRESHING && isRecored && state != LOADING) 
                        {
                            // 可以松手去刷新了
                            if (state == RELEASE_To_REFRESH)
                            {
                                // Pinning the list to row 0 while the header is being resized
                                // stops the list from scrolling along with the drag.
                                Control.SetSelection(0);
                                // 下推过程（往上滑动，列表滑动）
                                if (((tempY - startY) / RATIO < headerContentHeight) && (tempY - startY) > 0)
                                {
                                    state = PULL_To_REFRESH;
                                    ChangeHeaderViewByState();
                                }
                                else if (tempY - startY <= 0)
                                { // 往下滑动，松开刷新状态
                                    state = DONE;
                                    ChangeHeaderViewByState();
                                }
                            }
                            // 还没有执行到刷新
                            if (state == PULL_To_REFRESH)
                            {
                                Control.SetSelection(0);
                                // 可以松手去刷新了

                                if ((tempY - startY) / RATIO >= headerContentHeight)
                                {
                                    state = RELEASE_To_REFRESH;
                                    // Marks that the arrow has turned, so a later return to
                                    // PULL_To_REFRESH plays the reverse animation.
                                    isBack = true;
                                    ChangeHeaderViewByState();
                                }
                                else if (tempY - startY <= 0)
                                { // 上推到顶了
                                    state = DONE;
                                    ChangeHeaderViewByState();
                                }
                            }
                            // The checks are separate ifs rather than else branches, so a state
                            // entered here is handled by the padding update below within the same
                            // Move event.
                            if (state == DONE)
                            {
                                if (tempY - startY > 0)
                                {
                                    state = PULL_To_REFRESH;
                                    ChangeHeaderViewByState();
                                }
                            }

                            // 更新headView的size
                            if (state == PULL_To_REFRESH)
                            {
                                // Header padding follows the scaled drag. Example:
                                // headerContentHeight 120 px, a 300 px drag gives -120 + 100 =
                                // -20, so 100 px of the header show.
                                refreshView.SetPadding(0, -1 * headerContentHeight
                                        + (tempY - startY) / RATIO, 0, 0);
                            }
                            if (state == RELEASE_To_REFRESH)
                            {
                                // Past the threshold the padding turns positive. Example: a 390 px
                                // drag gives 130 - 120 = 10, adding 10 px of space above the full
                                // header.
                                refreshView.SetPadding(0, (tempY - startY) / RATIO - headerContentHeight, 0, 0);
                            }
                        }
                        break;
                }
            }

            return base.DispatchTouchEvent(ev);
        }

        /// <summary>
        /// Updates the arrow, spinner and tip text for the current state. Callers set state first
        /// and then call this method.
        /// </summary>
        void ChangeHeaderViewByState()
        {
            switch (state)
            {
                case RELEASE_To_REFRESH://松开更新
                    lvHeaderArrowIv.Visibility = ViewStates.Visible;
                    lvHeaderProgressBar.Visibility = ViewStates.Gone;
                    lvHeaderTipsTv.Visibility = ViewStates.Visible;
                    lvHeaderLastUpdatedTv.Visibility = ViewStates.Visible;
                    lvHeaderArrowIv.ClearAnimation();
                    lvHeaderArrowIv.StartAnimation(animation);
                    lvHeaderTipsTv.Text = "释放更新";


                    break;
                case PULL_To_REFRESH://下拉刷新
                    lvHeaderProgressBar.Visibility = ViewStates.Gone;
                    lvHeaderTipsTv.Visibility = ViewStates.Visible;
                    lvHeaderLastUpdatedTv.Visibility = ViewStates.Visible;
                    lvHeaderArrowIv.ClearAnimation();
                    lvHeaderArrowIv.Visibility = ViewStates.Visible;
                    // 是由RELEASE_To_REFRESH状态变过来的
                    if (isBack)
                    {
                        isBack = false;
                        lvHeaderArrowIv.ClearAnimation();
                        lvHeaderArrowIv.StartAnimation(reverseAnimation);
                        lvHeaderTipsTv.Text = "下拉刷新";
                    }
                    else
                    {
                        lvHeaderTipsTv.Text = "下拉刷新";
                    }
                    break;

                case REFRESHING://正在刷新

                    // Zero padding leaves the whole header in view while the refresh runs.
                    refreshView.SetPadding(0, 0, 0, 0);
                    lvHeaderProgressBar.Visibility = ViewStates.Visible;
                    lvHeaderArrowIv.ClearAnimation();
                    lvHeaderArrowIv.Visibility = ViewStates.Gone;
                    lvHeaderTipsTv.Text = "加载中...";
                    lvHeaderLastUpdatedTv.Visibility = ViewStates.Visible;
                    break;
                case DONE://完成
                    // Hides the header again and marks every registered image stale, so cells
                    // reload their images after a refresh.
                    refreshView.SetPadding(0, -1 * headerContentHeight, 0, 0);
                    lvHeaderProgressBar.Visibility = ViewStates.Gone;
                    lvHeaderArrowIv.ClearAnimation();
                    lvHeaderArrowIv.SetImageResource(Resource.Drawable.iconfont_jiantou_iv);
                    lvHeaderTipsTv.Text = "下拉刷新";
                    lvHeaderLastUpdatedTv.Visibility = ViewStates.Visible;


                    foreach (var cellimagelist in CurrentImageViews)
                    {
                        foreach (var i in cellimagelist.CellImages)
                        {
                            i.IsNeedUpdataImage = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// IsNewRefreshing is set before the command runs; the header stays in REFRESHING until the
        /// element sets it back to false, which OnElementPropertyChanged handles.
        /// </summary>
        void OnLvRefresh()
        {
            (Element as Mirolor.XForms.Controls.PullToRefreshListView).IsNewRefreshing = true;
            if (Element.RefreshCommand != null)
            {
                Element.RefreshCommand.Execute(null);
            }
        }



        #region IOnScrollListener implementation

		/// <summary>
		/// Empty; scrolling is handled through the Control.Scroll and ScrollStateChanged events.
		/// </summary>
		public void OnScroll (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
		{
		}
        /// <summary>
        /// Registry of cells and their image views, shared with ExtViewCellRender through
        /// ICacheImageListView.
        /// </summary>
        public List<CellImageList> CurrentImageViews { get; set; }


        public void OnScrollStateChanged (AbsListView view, [GeneratedEnum] ScrollState scrollState)
		{
		}

		#endregion
        Android.Views.LayoutInflater inflater;
        LinearLayout refreshView;
        TextView lvHeaderTipsTv;
        TextView lvHeaderLastUpdatedTv;
        ImageView lvHeaderArrowIv;
         
        ProgressBar lvHeaderProgressBar;

        /// <summary>
        /// Header states, stored in state. RATIO scales finger travel down to header movement:
        /// three pixels of drag move the header one pixel.
        /// </summary>
        const int RELEASE_To_REFRESH = 0;
        const int PULL_To_REFRESH = 1;
        const int REFRESHING = 2;
        const int DONE = 3;
        const int LOADING = 4;
        const int RATIO = 3;

        /// <summary>
        /// Natural height of the header in pixels, set once in InitRefreshView.
        /// </summary>
        int headerContentHeight;
        Android.Views.Animations.RotateAnimation animation;
        Android.Views.Animations.RotateAnimation reverseAnimation;
        /// <summary>
        /// Y position where the current gesture began; valid only while isRecored is true.
        /// </summary>
        int startY;
        int state;
        bool isBack;
        bool isRecored;
        /// <summary>
        /// True only while the first visible item is position 0; gates all pull handling in
        /// DispatchTouchEvent.
        /// </summary>
        bool isRefreshable;
        LinearLayout footerView;
    }
}
