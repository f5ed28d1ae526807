// Stand-in for the Android host: android.view.View. A view keeps what is set on it (text, colours,
// padding, listeners, layout parameters); nothing is drawn on a screen. Layout sets its bounds and
// runs OnLayout; a click runs its click listener and Click handlers; a touch event goes to its
// touch listener, then OnTouchEvent.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
        IOnClickListener clickListener;
        IOnLongClickListener longClickListener;
        IOnTouchListener touchListener;
        bool focused;

        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context)
        {
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context Context { get; private set; }

        public Android.Content.Res.Resources Resources
        {
            get { return (Context ?? Android.App.Application.Context).Resources; }
        }

        /// <summary>
        /// Ids start at 0 here, not Android's -1, so FindViewById(0) matches any view never given
        /// an id.
        /// </summary>
        public int Id { get; set; }

        public Java.Lang.Object Tag { get; set; }

        public ViewStates Visibility { get; set; }

        public ViewGroup Parent { get; internal set; }

        public View RootView
        {
            get
            {
                var view = this;
                while (view.Parent != null) view = view.Parent;
                return view;
            }
        }

        public bool IsAttachedToWindow { get; private set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public bool Enabled { get; set; } = true;

        public bool Focusable { get; set; } = true;

        public bool FocusableInTouchMode { get; set; }

        public bool Clickable { get; set; }

        public bool LongClickable { get; set; }

        public bool Selected { get; set; }

        public bool Pressed { get; set; }

        public bool IsFocused
        {
            get { return focused; }
        }

        /// <summary>
        /// True only when this view itself has focus, groups included; an Android view group also
        /// reports a focused descendant.
        /// </summary>
        public bool HasFocus
        {
            get { return focused; }
        }

        public float Alpha { get; set; } = 1f;

        public float ScaleX { get; set; } = 1f;

        public float ScaleY { get; set; } = 1f;

        public float TranslationX { get; set; }

        public float TranslationY { get; set; }

        public float Rotation { get; set; }

        public float PivotX { get; set; }

        public float PivotY { get; set; }

        public TextAlignment TextAlignment { get; set; }

        public LayerType LayerType { get; private set; }

        public Drawable Background { get; set; }

        public Color? BackgroundColor { get; private set; }

        public Android.Views.Animations.Animation Animation { get; private set; }

        public IOnFocusChangeListener OnFocusChangeListener { get; set; }

        public int MinimumWidth { get; private set; }

        public int MinimumHeight { get; private set; }

        public int PaddingLeft { get; private set; }

        public int PaddingTop { get; private set; }

        public int PaddingRight { get; private set; }

        public int PaddingBottom { get; private set; }

        public int Left { get; private set; }

        public int Top { get; private set; }

        public int Right { get; private set; }

        public int Bottom { get; private set; }

        public int Width
        {
            get { return Right - Left; }
        }

        public int Height
        {
            get { return Bottom - Top; }
        }

        public int MeasuredWidth { get; private set; }

        public int MeasuredHeight { get; private set; }

        public event EventHandler Click;

        public event EventHandler<LongClickEventArgs> LongClick;

        public event EventHandler<TouchEventArgs> Touch;

        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public bool HasOnClickListeners
        {
            get { return clickListener != null || Click != null; }
        }

        public void SetOnClickListener(IOnClickListener l)
        {
            clickListener = l;
            Clickable = true;
        }

        public void SetOnLongClickListener(IOnLongClickListener l)
        {
            longClickListener = l;
            LongClickable = true;
        }

        public void SetOnTouchListener(IOnTouchListener l)
        {
            touchListener = l;
        }

        /// <summary>
        /// What a tap on the view does: its click listener, then its Click handlers.
        /// </summary>
        public virtual bool PerformClick()
        {
            var handled = false;
            if (clickListener != null)
            {
                clickListener.OnClick(this);
                handled = true;
            }
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
                handled = true;
            }
            return handled;
        }

        public virtual bool PerformLongClick()
        {
            var handled = false;
            if (longClickListener != null)
                handled = longClickListener.OnLongClick(this);
            if (LongClick != null)
            {
                var args = new LongClickEventArgs(true);
                LongClick(this, args);
                handled = handled || args.Handled;
            }
            return handled;
        }

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            // The touch listener runs even on a disabled view here; Android skips it unless the
            // view is enabled.
            if (touchListener != null && touchListener.OnTouch(this, e))
                return true;
            if (Touch != null)
            {
                var args = new TouchEventArgs(true, e);
                Touch(this, args);
                if (args.Handled) return true;
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            // Any Up clicks here, even without an earlier Down on the view; Android clicks only
            // after a press that began inside it.
            if (e.Action == MotionEventActions.Up && Clickable && Enabled)
                return PerformClick();
            return Clickable;
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return false;
        }

        public bool RequestFocus()
        {
            // Only Focusable is checked and no other view loses focus, so several can be focused
            // at once; Android also needs the view visible and keeps one focused view per window.
            if (!Focusable) return false;
            SetFocused(true);
            return true;
        }

        public virtual void ClearFocus()
        {
            SetFocused(false);
        }

        void SetFocused(bool value)
        {
            if (focused == value) return;
            focused = value;
            OnFocusChanged(value, FocusSearchDirection.Down, null);
            if (OnFocusChangeListener != null)
                OnFocusChangeListener.OnFocusChange(this, value);
            if (FocusChange != null)
                FocusChange(this, new FocusChangeEventArgs(true, value));
        }

        protected virtual void OnFocusChanged(bool gainFocus, FocusSearchDirection direction, Rect previouslyFocusedRect)
        {
        }

        public void SetBackgroundColor(Color color)
        {
            BackgroundColor = color;
            Background = new ColorDrawable(color);
        }

        public void SetBackgroundDrawable(Drawable d)
        {
            Background = d;
        }

        public void SetBackgroundResource(int resid)
        {
            Background = resid == 0 ? null : Resources.GetDrawable(resid);
        }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public void SetMinimumWidth(int minWidth)
        {
            MinimumWidth = minWidth;
        }

        public void SetMinimumHeight(int minHeight)
        {
            MinimumHeight = minHeight;
        }

        public void SetLayerType(LayerType layerType, Paint paint)
        {
            LayerType = layerType;
        }

        public void StartAnimation(Android.Views.Animations.Animation animation)
        {
            Animation = animation;
            animation.Start();
        }

        public void ClearAnimation()
        {
            Animation = null;
        }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // Nothing checks that OnMeasure called SetMeasuredDimension; Android throws
            // IllegalStateException if it did not.
            OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(GetDefaultSize(MinimumWidth, widthMeasureSpec), GetDefaultSize(MinimumHeight, heightMeasureSpec));
        }

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            MeasuredWidth = measuredWidth;
            MeasuredHeight = measuredHeight;
        }

        public static int GetDefaultSize(int size, int measureSpec)
        {
            var mode = MeasureSpec.GetMode(measureSpec);
            return mode == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize(measureSpec);
        }

        public void Layout(int l, int t, int r, int b)
        {
            var changed = l != Left || t != Top || r != Right || b != Bottom;
            var oldW = Width;
            var oldH = Height;
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
            // Any moved edge counts: going from (0,0,100,50) to (10,0,110,50) calls
            // OnSizeChanged(100,50,100,50), while Android calls it only when width or height
            // changes.
            if (changed)
                OnSizeChanged(r - l, b - t, oldW, oldH);
            OnLayout(changed, l, t, r, b);
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
        }

        /// <summary>
        /// Draws the view: OnDraw, then its children (for a view group).
        /// </summary>
        public virtual void Draw(Canvas canvas)
        {
            // Background, foreground and scrollbars are not drawn here, unlike Android, where
            // drawing paints the background before OnDraw.
            OnDraw(canvas);
            DispatchDraw(canvas);
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        protected virtual void DispatchDraw(Canvas canvas)
        {
        }

        /// <summary>
        /// Invalidate, PostInvalidate and RequestLayout do nothing here; Android schedules a redraw
        /// or layout pass.
        /// </summary>
        public void Invalidate()
        {
        }

        public void PostInvalidate()
        {
        }

        public void RequestLayout()
        {
        }

        public bool Post(Action action)
        {
            // Posts to the main looper at once even when detached; Android holds such actions
            // until the view is attached.
            return new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(action);
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            return new Android.OS.Handler(Android.OS.Looper.MainLooper).PostDelayed(action, delayMillis);
        }

        public void GetLocationOnScreen(int[] location)
        {
            // Only each view's Left and Top are summed; Android also adds translation, scrolling
            // and the window's position.
            int x = 0, y = 0;
            for (var v = this; v != null; v = v.Parent)
            {
                x += v.Left;
                y += v.Top;
            }
            location[0] = x;
            location[1] = y;
        }

        internal void DispatchAttached(bool attached)
        {
            if (IsAttachedToWindow == attached) return;
            IsAttachedToWindow = attached;
            // Detaching runs the group's OnDetachedFromWindow before its children's; Android
            // detaches the children first.
            if (attached) OnAttachedToWindow();
            else OnDetachedFromWindow();
            var group = this as ViewGroup;
            if (group != null)
            {
                for (int i = 0; i < group.ChildCount; i++)
                    group.GetChildAt(i).DispatchAttached(attached);
            }
        }

        protected virtual void OnAttachedToWindow()
        {
        }

        protected virtual void OnDetachedFromWindow()
        {
        }

        public T FindViewById<T>(int id) where T : View
        {
            return FindViewById(id) as T;
        }

        public virtual View FindViewById(int id)
        {
            return Id == id ? this : null;
        }

        public View FindViewWithTag(Java.Lang.Object tag)
        {
            // A null tag matches a view whose Tag is null here; Android returns null for a null
            // tag.
            return FindViewTraversal(tag);
        }

        internal virtual View FindViewTraversal(Java.Lang.Object tag)
        {
            return Equals(Tag, tag) ? this : null;
        }

        public interface IOnClickListener : IJavaObject
        {
            void OnClick(View v);
        }

        public interface IOnLongClickListener : IJavaObject
        {
            bool OnLongClick(View v);
        }

        public interface IOnTouchListener : IJavaObject
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public interface IOnFocusChangeListener : IJavaObject
        {
            void OnFocusChange(View v, bool hasFocus);
        }

        public static class MeasureSpec
        {
            const int ModeShift = 30;
            const int ModeMask = 0x3 << ModeShift;

            public static int MakeMeasureSpec(int size, MeasureSpecMode mode)
            {
                return (size & ~ModeMask) | ((int)mode & ModeMask);
            }

            public static MeasureSpecMode GetMode(int measureSpec)
            {
                return (MeasureSpecMode)(measureSpec & ModeMask);
            }

            public static int GetSize(int measureSpec)
            {
                return measureSpec & ~ModeMask;
            }
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }

            public MotionEvent Event { get; private set; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool handled, bool hasFocus)
            {
                Handled = handled;
                HasFocus = hasFocus;
            }

            public bool Handled { get; set; }

            public bool HasFocus { get; private set; }
        }
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1073741824,
        AtMost = -2147483648,
    }

    public enum FocusSearchDirection
    {
        Backward = 1,
        Forward = 2,
        Left = 17,
        Up = 33,
        Right = 66,
        Down = 130,
    }

    public enum TextAlignment
    {
        Inherit = 0,
        Gravity = 1,
        TextStart = 2,
        TextEnd = 3,
        Center = 4,
        ViewStart = 5,
        ViewEnd = 6,
    }

    public enum LayerType
    {
        None = 0,
        Software = 1,
        Hardware = 2,
    }

    public enum DescendantFocusability
    {
        BeforeDescendants = 131072,
        AfterDescendants = 262144,
        BlockDescendants = 393216,
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        Top = 48,
        Bottom = 80,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        CenterHorizontal = 1,
        Center = 17,
        FillVertical = 112,
        FillHorizontal = 7,
        Fill = 119,
        Start = 8388611,
        End = 8388613,
    }
}
