// Stand-in for the Android host: adapters and the list and grid views. A list asks its adapter for
// one view per item (its children); a tap on an item raises ItemClick; scrolling is reported to
// the scroll listener.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter : IJavaObject
    {
        int Count { get; }

        Java.Lang.Object GetItem(int position);

        long GetItemId(int position);

        View GetView(int position, View convertView, ViewGroup parent);

        void RegisterDataSetObserver(DataSetObserver observer);

        void UnregisterDataSetObserver(DataSetObserver observer);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        readonly List<DataSetObserver> observers = new List<DataSetObserver>();

        protected BaseAdapter()
        {
        }

        protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual int ViewTypeCount
        {
            get { return 1; }
        }

        public virtual int GetItemViewType(int position)
        {
            return 0;
        }

        public virtual bool HasStableIds
        {
            get { return false; }
        }

        public virtual bool IsEmpty
        {
            get { return Count == 0; }
        }

        public virtual bool IsEnabled(int position)
        {
            return true;
        }

        public void RegisterDataSetObserver(DataSetObserver observer)
        {
            observers.Add(observer);
        }

        public void UnregisterDataSetObserver(DataSetObserver observer)
        {
            observers.Remove(observer);
        }

        public void NotifyDataSetChanged()
        {
            foreach (var observer in observers.ToArray())
                observer.OnChanged();
        }

        public void NotifyDataSetInvalidated()
        {
            foreach (var observer in observers.ToArray())
                observer.OnInvalidated();
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public IOnItemClickListener OnItemClickListener { get; set; }

        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

        public bool PerformItemClick(View view, int position, long id)
        {
            if (OnItemClickListener != null)
                OnItemClickListener.OnItemClick(this, view, position, id);
            if (ItemClick == null) return OnItemClickListener != null;
            ItemClick(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        public interface IOnItemClickListener : IJavaObject
        {
            void OnItemClick(AdapterView parent, View view, int position, long id);
        }

        public bool PerformItemLongClick(View view, int position, long id)
        {
            if (ItemLongClick == null) return false;
            ItemLongClick(this, new ItemLongClickEventArgs(true, this, view, position, id));
            return true;
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; private set; }

            public View View { get; private set; }

            public int Position { get; private set; }

            public long Id { get; private set; }
        }

        public class ItemLongClickEventArgs : EventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id)
            {
                Handled = handled;
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public bool Handled { get; set; }

            public AdapterView Parent { get; private set; }

            public View View { get; private set; }

            public int Position { get; private set; }

            public long Id { get; private set; }
        }
    }

    public enum ScrollState
    {
        Idle = 0,
        TouchScroll = 1,
        Fling = 2,
    }

    public enum TranscriptMode
    {
        Disabled = 0,
        Normal = 1,
        AlwaysScroll = 2,
    }

    public abstract class AbsListView : AdapterView
    {
        IListAdapter adapter;
        IOnScrollListener scrollListener;
        readonly AdapterObserver observer;

        protected AbsListView(Context context) : base(context)
        {
            observer = new AdapterObserver(this);
        }

        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            observer = new AdapterObserver(this);
        }

        public virtual IListAdapter Adapter
        {
            get { return adapter; }
            set
            {
                if (adapter != null) adapter.UnregisterDataSetObserver(observer);
                adapter = value;
                if (adapter != null) adapter.RegisterDataSetObserver(observer);
                Populate();
            }
        }

        /// <summary>
        /// The number of items of the adapter.
        /// </summary>
        public int Count
        {
            get { return adapter == null ? 0 : adapter.Count; }
        }

        public int FirstVisiblePosition { get; private set; }

        public int LastVisiblePosition
        {
            get { return FirstVisiblePosition + ChildCount - 1; }
        }

        public Android.Graphics.Color CacheColorHint { get; set; }

        public TranscriptMode TranscriptMode { get; set; }

        public bool StackFromBottom { get; set; }

        public bool ScrollingCacheEnabled { get; set; }

        public bool SmoothScrollbar { get; set; }

        public event EventHandler<ScrollEventArgs> Scroll;

        public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;

        public void SetOnScrollListener(IOnScrollListener l)
        {
            scrollListener = l;
        }

        /// <summary>
        /// Asks the adapter for a view per item, reusing the views it had, and makes them the
        /// list's children.
        /// </summary>
        protected virtual void Populate()
        {
            var old = new List<View>();
            for (int i = 0; i < ChildCount; i++) old.Add(GetChildAt(i));
            RemoveAllViews();
            if (adapter == null) return;
            for (int i = 0; i < adapter.Count; i++)
            {
                // Every adapter item gets a child here, whether or not it is on screen. The view
                // offered for reuse is just the old child at the same index. Android builds
                // children only for the rows on screen and recycles them by view type.
                var view = adapter.GetView(i, i < old.Count ? old[i] : null, this);
                if (view != null)
                {
                    if (view.Parent != null) view.Parent.RemoveView(view);
                    AddView(view);
                }
            }
        }

        /// <summary>
        /// The host scrolls the list: the scroll state and position go to the listener and the
        /// Scroll/ScrollStateChanged handlers.
        /// </summary>
        public void ReportScroll(ScrollState state, int firstVisibleItem)
        {
            FirstVisiblePosition = firstVisibleItem;
            var total = adapter == null ? 0 : adapter.Count;
            if (scrollListener != null)
            {
                scrollListener.OnScrollStateChanged(this, state);
                scrollListener.OnScroll(this, firstVisibleItem, ChildCount, total);
            }
            ScrollStateChanged?.Invoke(this, new ScrollStateChangedEventArgs(this, state));
            Scroll?.Invoke(this, new ScrollEventArgs(this, firstVisibleItem, ChildCount, total));
        }

        public virtual void SetSelection(int position)
        {
            // Only the recorded first position changes, with negatives raised to 0 and no upper
            // limit. No child moves and no scroll listener is told, while Android lays the list
            // out again at that item.
            FirstVisiblePosition = Math.Max(0, position);
        }

        public void SmoothScrollToPosition(int position)
        {
            // Jumps at once; Android animates the scroll and reports scroll states on the way.
            SetSelection(position);
        }

        /// <summary>
        /// Only OnChanged is overridden, so NotifyDataSetInvalidated leaves the children as they
        /// were. Android's list also reacts to an invalidated data set.
        /// </summary>
        class AdapterObserver : DataSetObserver
        {
            readonly AbsListView list;

            public AdapterObserver(AbsListView list)
            {
                this.list = list;
            }

            public override void OnChanged()
            {
                list.Populate();
            }
        }

        public interface IOnScrollListener : IJavaObject
        {
            void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);

            void OnScrollStateChanged(AbsListView view, [GeneratedEnum] ScrollState scrollState);
        }

        public class ScrollEventArgs : EventArgs
        {
            public ScrollEventArgs(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
            {
                View = view;
                FirstVisibleItem = firstVisibleItem;
                VisibleItemCount = visibleItemCount;
                TotalItemCount = totalItemCount;
            }

            public AbsListView View { get; private set; }

            public int FirstVisibleItem { get; private set; }

            public int VisibleItemCount { get; private set; }

            public int TotalItemCount { get; private set; }
        }

        public class ScrollStateChangedEventArgs : EventArgs
        {
            public ScrollStateChangedEventArgs(AbsListView view, ScrollState scrollState)
            {
                View = view;
                ScrollState = scrollState;
            }

            public AbsListView View { get; private set; }

            public ScrollState ScrollState { get; private set; }
        }
    }

    public class ListView : AbsListView
    {
        public bool ItemsCanFocus { get; set; }

        /// <summary>
        /// Headers and footers are kept only for the counts. They never become children and don't
        /// shift item positions, unlike Android, which wraps the adapter so they show as rows.
        /// </summary>
        readonly List<View> headers = new List<View>();
        readonly List<View> footers = new List<View>();

        public ListView(Context context) : base(context)
        {
        }

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public Android.Graphics.Drawables.Drawable Divider { get; set; }

        public int DividerHeight { get; set; }

        public int HeaderViewsCount
        {
            get { return headers.Count; }
        }

        public int FooterViewsCount
        {
            get { return footers.Count; }
        }

        public void AddHeaderView(View v)
        {
            headers.Add(v);
        }

        public bool RemoveHeaderView(View v)
        {
            return headers.Remove(v);
        }

        public void AddFooterView(View v)
        {
            footers.Add(v);
        }

        public bool RemoveFooterView(View v)
        {
            return footers.Remove(v);
        }
    }

    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context)
        {
        }

        public GridView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// defStyleAttr is ignored here; Android applies that style to the grid.
        /// </summary>
        public GridView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs)
        {
        }

        public int VerticalSpacing { get; private set; }

        public void SetVerticalSpacing(int verticalSpacing)
        {
            VerticalSpacing = verticalSpacing;
        }

        public int NumColumns { get; set; }

        public void SetNumColumns(int numColumns)
        {
            NumColumns = numColumns;
        }
    }

    /// <summary>
    /// A scrolling number picker: Value is the chosen index into the displayed values.
    /// </summary>
    public class NumberPicker : LinearLayout
    {
        string[] displayedValues;

        /// <summary>
        /// This constructor adds no child, while the one with attrs adds an EditText. Android's
        /// picker builds its input field in every constructor.
        /// </summary>
        public NumberPicker(Context context) : base(context)
        {
        }

        public NumberPicker(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            AddView(new EditText(context));
        }

        public int MinValue { get; set; }

        public int MaxValue { get; set; }

        /// <summary>
        /// Value is stored as given, with no clamping to MinValue and MaxValue, unlike Android,
        /// which keeps it in that range.
        /// </summary>
        public int Value { get; set; }

        public bool WrapSelectorWheel { get; set; }

        public string[] GetDisplayedValues()
        {
            return displayedValues;
        }

        public void SetDisplayedValues(string[] values)
        {
            displayedValues = values;
        }
    }

    /// <summary>
    /// A window over the current screen that shows one content view.
    /// </summary>
    public class PopupWindow : Java.Lang.Object
    {
        public PopupWindow()
        {
        }

        public PopupWindow(View contentView) : this(contentView, 0, 0, false)
        {
        }

        public PopupWindow(View contentView, int width, int height) : this(contentView, width, height, false)
        {
        }

        public PopupWindow(View contentView, int width, int height, bool focusable)
        {
            ContentView = contentView;
            Width = width;
            Height = height;
            Focusable = focusable;
        }

        public PopupWindow(Context context)
        {
        }

        public View ContentView { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public bool Focusable { get; set; }

        public bool OutsideTouchable { get; set; }

        public bool Touchable { get; set; } = true;

        public bool IsShowing { get; private set; }

        public int AnimationStyle { get; set; }

        public event EventHandler DismissEvent;

        /// <summary>
        /// The background is dropped in this stub.
        /// </summary>
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable background)
        {
        }

        /// <summary>
        /// Showing only sets IsShowing: nothing is drawn, and gravity, anchor and offsets are
        /// ignored, where Android puts the window on screen there.
        /// </summary>
        public void ShowAtLocation(View parent, GravityFlags gravity, int x, int y)
        {
            IsShowing = true;
        }

        public void ShowAsDropDown(View anchor)
        {
            IsShowing = true;
        }

        public void ShowAsDropDown(View anchor, int xoff, int yoff)
        {
            IsShowing = true;
        }

        public void Update()
        {
        }

        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
