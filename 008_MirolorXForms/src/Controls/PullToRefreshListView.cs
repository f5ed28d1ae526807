using System;
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// A list the user pulls down to refresh (IsNewRefreshing while it does) and that shows a
    /// loading footer while IsLoadingMoreData. The platform renderer sets the delegates through
    /// which the page asks the list's scroll offset and locks its scrolling.
    /// </summary>
    public class PullToRefreshListView : ListView, IPullToRefreshListViewDelegate
    {
        public static readonly BindableProperty IsLoadingMoreDataProperty = BindableProperty.Create("IsLoadingMoreData", typeof(bool), typeof(PullToRefreshListView), false);

        public static readonly BindableProperty IsNewRefreshingProperty = BindableProperty.Create("IsNewRefreshing", typeof(bool), typeof(PullToRefreshListView), false, BindingMode.TwoWay);

        public static readonly BindableProperty IsLongClickableProperty = BindableProperty.Create("IsLongClickable", typeof(bool), typeof(PullToRefreshListView), false);

        public PullToRefreshListView()
        {
        }

        public PullToRefreshListView(ListViewCachingStrategy cachingStrategy) : base(cachingStrategy)
        {
        }

        public bool IsLoadingMoreData
        {
            get { return (bool)GetValue(IsLoadingMoreDataProperty); }
            set { SetValue(IsLoadingMoreDataProperty, value); }
        }

        public bool IsNewRefreshing
        {
            get { return (bool)GetValue(IsNewRefreshingProperty); }
            set { SetValue(IsNewRefreshingProperty, value); }
        }

        public bool IsLongClickable
        {
            get { return (bool)GetValue(IsLongClickableProperty); }
            set { SetValue(IsLongClickableProperty, value); }
        }

        /// <summary>
        /// Set by the renderer: reloads the images of the rows on screen.
        /// </summary>
        public Action RefreshImage { get; set; }

        public Func<double, double, double> GetContentScrollYDelegate { get; set; }

        public Action<bool> SetCanScrollDelegate { get; set; }

        /// <summary>
        /// How far the content has scrolled, given the rows' and the header's heights; 0 before a
        /// renderer is attached.
        /// </summary>
        public double GetContentScrollY(double cellHeight, double headerHeight)
        {
            return GetContentScrollYDelegate == null ? 0 : GetContentScrollYDelegate(cellHeight, headerHeight);
        }

        public void SetCanScroll(bool canScroll)
        {
            if (SetCanScrollDelegate != null)
                SetCanScrollDelegate(canScroll);
        }
    }

    /// <summary>
    /// A PullToRefreshListView that reports its scroll offset (Scrolled) while HasScrolledCallback.
    /// </summary>
    public class PullToRefreshListView1 : PullToRefreshListView, IPullToRefreshListView1Delegate
    {
        public static readonly BindableProperty HasScrolledCallbackProperty = BindableProperty.Create("HasScrolledCallback", typeof(bool), typeof(PullToRefreshListView1), false);

        public bool HasScrolledCallback
        {
            get { return (bool)GetValue(HasScrolledCallbackProperty); }
            set { SetValue(HasScrolledCallbackProperty, value); }
        }

        public event EventHandler<double> OnScrolled;

        public void Scrolled(double e)
        {
            OnScrolled?.Invoke(this, e);
        }
    }
}
