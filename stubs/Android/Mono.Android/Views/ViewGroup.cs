// Stand-in for the Android host: android.view.ViewGroup, a view that holds child views in order,
// each with its layout parameters. A child added to an attached group is attached too.
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public abstract class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        protected ViewGroup(Context context) : base(context)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ViewGroup(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public int ChildCount
        {
            get { return children.Count; }
        }

        public DescendantFocusability DescendantFocusability { get; set; }

        public bool DisallowInterceptTouchEvent { get; private set; }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public int IndexOfChild(View child)
        {
            return children.IndexOf(child);
        }

        public virtual void AddView(View child)
        {
            AddView(child, -1);
        }

        public virtual void AddView(View child, int index)
        {
            AddView(child, index, child.LayoutParameters ?? new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent));
        }

        public virtual void AddView(View child, LayoutParams @params)
        {
            AddView(child, -1, @params);
        }

        public virtual void AddView(View child, int width, int height)
        {
            AddView(child, -1, new LayoutParams(width, height));
        }

        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            if (child.Parent != null)
                throw new Java.Lang.Exception("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.LayoutParameters = @params;
            child.Parent = this;
            // An index past the end appends the child here. Android throws
            // IndexOutOfBoundsException for an index greater than the child count.
            if (index < 0 || index > children.Count)
                children.Add(child);
            else
                children.Insert(index, child);
            if (IsAttachedToWindow)
                child.DispatchAttached(true);
        }

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view))
            {
                view.Parent = null;
                view.DispatchAttached(false);
            }
        }

        public virtual void RemoveViewAt(int index)
        {
            RemoveView(children[index]);
        }

        public virtual void RemoveAllViews()
        {
            while (children.Count > 0)
                RemoveView(children[children.Count - 1]);
        }

        public void RequestDisallowInterceptTouchEvent(bool disallowIntercept)
        {
            DisallowInterceptTouchEvent = disallowIntercept;
            if (Parent != null)
                Parent.RequestDisallowInterceptTouchEvent(disallowIntercept);
        }

        public override View FindViewById(int id)
        {
            var found = base.FindViewById(id);
            for (int i = 0; found == null && i < children.Count; i++)
                found = children[i].FindViewById(id);
            return found;
        }

        internal override View FindViewTraversal(Java.Lang.Object tag)
        {
            var found = base.FindViewTraversal(tag);
            for (int i = 0; found == null && i < children.Count; i++)
                found = children[i].FindViewTraversal(tag);
            return found;
        }

        protected override void DispatchDraw(Android.Graphics.Canvas canvas)
        {
            foreach (var child in children.ToArray())
            {
                if (child.Visibility == ViewStates.Visible)
                    DrawChild(canvas, child, 0);
            }
        }

        protected virtual bool DrawChild(Android.Graphics.Canvas canvas, View child, long drawingTime)
        {
            child.Draw(canvas);
            return true;
        }

        public static int GetChildMeasureSpec(int spec, int padding, int childDimension)
        {
            if (childDimension >= 0)
                return MeasureSpec.MakeMeasureSpec(childDimension, MeasureSpecMode.Exactly);
            // For MatchParent or WrapContent the parent's mode is kept unchanged. So WrapContent
            // under an Exactly spec stays Exactly here, where Android gives AtMost with the
            // parent's size less padding.
            var size = System.Math.Max(0, MeasureSpec.GetSize(spec) - padding);
            return MeasureSpec.MakeMeasureSpec(size, MeasureSpec.GetMode(spec));
        }

        /// <summary>
        /// The body is empty here. In Android, onLayout is abstract in ViewGroup, so each subclass
        /// has to place its children.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public LayoutParams(LayoutParams source) : this(source.Width, source.Height)
            {
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            /// <summary>
            /// This is the only copy constructor here, so a MarginLayoutParams source copies just
            /// width and height. Android has a MarginLayoutParams overload that also copies the
            /// margins.
            /// </summary>
            public MarginLayoutParams(LayoutParams source) : base(source)
            {
            }

            public int LeftMargin { get; set; }

            public int TopMargin { get; set; }

            public int RightMargin { get; set; }

            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }
}
