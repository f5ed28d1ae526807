// Stand-in for the Android host: the layout view groups. A layout keeps its children and their
// layout parameters; laying it out gives each child the layout's own area (nothing is measured
// against a screen here).
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public GravityFlags ForegroundGravity { get; set; }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (int i = 0; i < ChildCount; i++)
                GetChildAt(i).Layout(0, 0, r - l, b - t);
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height)
            {
                Gravity = gravity;
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
            }

            public GravityFlags Gravity { get; set; }
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        /// <summary>
        /// defStyleRes is ignored here, while Android uses it as a fallback style.
        /// </summary>
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr)
        {
        }

        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Orientation Orientation { get; set; }

        public GravityFlags Gravity { get; private set; }

        public float WeightSum { get; set; }

        public void SetGravity(GravityFlags gravity)
        {
            Gravity = gravity;
        }

        public void SetHorizontalGravity(GravityFlags gravity)
        {
            // This replaces the whole gravity here. Android changes only the horizontal bits and
            // keeps the vertical ones.
            Gravity = gravity;
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (int i = 0; i < ChildCount; i++)
                GetChildAt(i).Layout(0, 0, r - l, b - t);
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(int width, int height, float weight) : base(width, height)
            {
                Weight = weight;
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
            }

            public float Weight { get; set; }

            public GravityFlags Gravity { get; set; }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (int i = 0; i < ChildCount; i++)
                GetChildAt(i).Layout(0, 0, r - l, b - t);
        }

        public new class LayoutParams : MarginLayoutParams
        {
            readonly int[] rules = new int[22];

            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
            }

            public void AddRule(LayoutRules verb)
            {
                rules[(int)verb] = -1;
            }

            public void AddRule(LayoutRules verb, int anchor)
            {
                rules[(int)verb] = anchor;
            }

            public int[] GetRules()
            {
                return rules;
            }
        }
    }

    public enum LayoutRules
    {
        LeftOf = 0,
        RightOf = 1,
        Above = 2,
        Below = 3,
        AlignBaseline = 4,
        AlignLeft = 5,
        AlignTop = 6,
        AlignRight = 7,
        AlignBottom = 8,
        AlignParentLeft = 9,
        AlignParentTop = 10,
        AlignParentRight = 11,
        AlignParentBottom = 12,
        CenterInParent = 13,
        CenterHorizontal = 14,
        CenterVertical = 15,
    }

    public class AbsoluteLayout : ViewGroup
    {
        public AbsoluteLayout(Context context) : base(context)
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                var p = child.LayoutParameters as LayoutParams;
                if (p == null) child.Layout(0, 0, r - l, b - t);
                else child.Layout(p.X, p.Y, p.X + (p.Width < 0 ? r - l : p.Width), p.Y + (p.Height < 0 ? b - t : p.Height));
            }
        }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height, int x, int y) : base(width, height)
            {
                X = x;
                Y = y;
            }

            public int X { get; set; }

            public int Y { get; set; }
        }
    }

    /// <summary>
    /// Radio buttons of which one at most is checked: checking one unchecks the others.
    /// </summary>
    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context)
        {
        }

        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int CheckedRadioButtonId { get; private set; } = -1;

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        internal void OnChildChecked(CompoundButton button)
        {
            for (int i = 0; i < ChildCount; i++)
            {
                var other = GetChildAt(i) as RadioButton;
                if (other != null && other != button && other.Checked)
                    other.Checked = false;
            }
            CheckedRadioButtonId = button.Id;
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(button.Id));
        }

        /// <summary>
        /// An id that matches no radio button does nothing here. In Android, check(-1) clears the
        /// selection.
        /// </summary>
        public void Check(int id)
        {
            var button = FindViewById(id) as RadioButton;
            if (button != null) button.Checked = true;
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId)
            {
                CheckedId = checkedId;
            }

            public int CheckedId { get; private set; }
        }

        public new class LayoutParams : LinearLayout.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(int width, int height, float weight) : base(width, height, weight)
            {
            }
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context)
        {
        }

        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int ScrollY { get; private set; }

        /// <summary>
        /// x is ignored and y is not clamped to the content here. Android's ScrollView clamps both.
        /// </summary>
        public void ScrollTo(int x, int y)
        {
            ScrollY = y;
        }
    }
}
