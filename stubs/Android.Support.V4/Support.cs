// Stand-in for Xamarin.Android.Support.v4: the fragment activity, the LRU cache, the swipe-to-
// refresh layout and the view pager. Each keeps its state as the support library's does; the
// host pulls a swipe layout or swipes a pager by calling its methods.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity
    {
    }
}

namespace Android.Support.V4.Util
{
    public class LruCache : Android.Util.LruCache
    {
        public LruCache(int maxSize) : base(maxSize)
        {
        }
    }
}

namespace Android.Support.V4.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        bool refreshing;

        public SwipeRefreshLayout(Context context) : base(context)
        {
        }

        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected SwipeRefreshLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public bool Refreshing
        {
            get { return refreshing; }
            set { refreshing = value; }
        }

        public event EventHandler Refresh;

        /// <summary>
        /// Both colour setters and SetProgressViewOffset do nothing in this stub, unlike the
        /// support library, where they set the spinner's colours and position.
        /// </summary>
        public void SetColorSchemeResources(params int[] colorResIds)
        {
        }

        public void SetColorSchemeColors(params int[] colors)
        {
        }

        public void SetProgressViewOffset(bool scale, int start, int end)
        {
        }

        /// <summary>
        /// The user pulled down: the layout shows it is refreshing and raises Refresh.
        /// </summary>
        public void Pull()
        {
            refreshing = true;
            Refresh?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Always false in this stub; the support library checks whether the child can still scroll
        /// up.
        /// </summary>
        public virtual bool CanChildScrollUp()
        {
            return false;
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (int i = 0; i < ChildCount; i++)
                GetChildAt(i).Layout(0, 0, r - l, b - t);
        }
    }
}

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            throw new NotSupportedException();
        }

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
        }

        public virtual int GetItemPosition(Java.Lang.Object @object)
        {
            return -1;
        }

        /// <summary>
        /// Does nothing in this stub, unlike the support library, where it makes the pager refresh
        /// its pages.
        /// </summary>
        public void NotifyDataSetChanged()
        {
        }
    }

    /// <summary>
    /// Shows one page of its adapter at a time; the pages within OffscreenPageLimit of the current
    /// one are made (InstantiateItem). SetCurrentItem raises PageSelected.
    /// </summary>
    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;

        public ViewPager(Context context) : base(context)
        {
        }

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public PagerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                CurrentItem = 0;
                Populate();
            }
        }

        public int CurrentItem { get; private set; }

        public int OffscreenPageLimit { get; set; } = 1;

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            // Out-of-range items are ignored in this stub; the support library clamps them to the
            // first or last page.
            if (adapter == null || item < 0 || item >= adapter.Count) return;
            var changed = item != CurrentItem;
            CurrentItem = item;
            Populate();
            if (changed)
                PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }

        void Populate()
        {
            RemoveAllViews();
            if (adapter == null) return;
            var first = Math.Max(0, CurrentItem - OffscreenPageLimit);
            var last = Math.Min(adapter.Count - 1, CurrentItem + OffscreenPageLimit);
            for (int i = first; i <= last; i++)
                adapter.InstantiateItem(this, i);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (int i = 0; i < ChildCount; i++)
                GetChildAt(i).Layout(0, 0, r - l, b - t);
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; private set; }
        }
    }
}
