// Stand-in for the Android host: android.widget.TextView and its kin (EditText, Button, check and
// radio buttons). A text view keeps its text, hint, colours, size, gravity and compound
// drawables; text watchers hear each change of the text.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = string.Empty;
        readonly List<ITextWatcher> watchers = new List<ITextWatcher>();
        IOnEditorActionListener editorActionListener;
        Drawable[] compoundDrawables = new Drawable[4];

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public string Text
        {
            get { return text; }
            set
            {
                var old = text;
                var now = value ?? string.Empty;
                // Setting the same text again returns here without telling any watcher. Android
                // runs the before, on and after callbacks on every setText.
                if (old == now) return;
                var s = new Java.Lang.String(old);
                foreach (var w in watchers.ToArray()) w.BeforeTextChanged(s, 0, old.Length, now.Length);
                text = now;
                var n = new Java.Lang.String(now);
                foreach (var w in watchers.ToArray()) w.OnTextChanged(n, 0, old.Length, now.Length);
                OnTextChanged(n, 0, old.Length, now.Length);
                // Watchers get a new Editable holding the new text, not the view's own buffer,
                // which is what Android passes.
                foreach (var w in watchers.ToArray()) w.AfterTextChanged(new Editable(now));
                TextChanged?.Invoke(this, new TextChangedEventArgs(n, 0, old.Length, now.Length));
            }
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get { return new Java.Lang.String(text); }
            set { Text = value == null ? null : value.ToString(); }
        }

        public string Hint { get; set; }

        public float TextSize { get; set; } = 14;

        public Typeface Typeface { get; set; }

        public GravityFlags Gravity { get; set; }

        public ImeAction ImeOptions { get; set; }

        public Android.Text.InputTypes InputType { get; set; }

        public int MaxLines { get; set; } = int.MaxValue;

        public bool SingleLine { get; private set; }

        public ColorStateList TextColors { get; private set; }

        public Color CurrentTextColor { get; private set; } = Color.Black;

        public Color? HintTextColor { get; private set; }

        public TextUtils.TruncateAt Ellipsize { get; set; }

        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }

        public int TotalPaddingRight
        {
            // This is only padding plus drawable width. The compound drawable padding is left out
            // because SetCompoundDrawablePadding keeps nothing, while Android adds it.
            get { return PaddingRight + (compoundDrawables[2] == null ? 0 : compoundDrawables[2].Bounds.Width()); }
        }

        public int TotalPaddingLeft
        {
            get { return PaddingLeft + (compoundDrawables[0] == null ? 0 : compoundDrawables[0].Bounds.Width()); }
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public event EventHandler<EditorActionEventArgs> EditorAction;

        protected virtual void OnTextChanged(Java.Lang.ICharSequence text, int start, int lengthBefore, int lengthAfter)
        {
        }

        public virtual IInputConnection OnCreateInputConnection(EditorInfo outAttrs)
        {
            return new InputConnection(this);
        }

        class InputConnection : Java.Lang.Object, IInputConnection
        {
            readonly TextView view;

            public InputConnection(TextView view)
            {
                this.view = view;
            }

            public bool CommitText(Java.Lang.ICharSequence text, int newCursorPosition)
            {
                // Committed text always goes at the end, whatever the cursor or selection; Android
                // inserts it at the cursor.
                view.Append(text == null ? string.Empty : text.ToString());
                return true;
            }

            public bool DeleteSurroundingText(int beforeLength, int afterLength)
            {
                var t = view.Text;
                // Removes beforeLength characters from the end and ignores afterLength, rather
                // than deleting around the cursor as Android does.
                view.Text = t.Substring(0, System.Math.Max(0, t.Length - beforeLength));
                return true;
            }

            public bool SendKeyEvent(KeyEvent e)
            {
                // Key events are always refused here; Android's connection delivers them to the
                // view.
                return false;
            }
        }

        public int Length()
        {
            return text.Length;
        }

        public void Append(string s)
        {
            Text = text + s;
        }

        public void SetText(string s)
        {
            Text = s;
        }

        public void SetText(Java.Lang.ICharSequence s, BufferType type)
        {
            Text = s == null ? null : s.ToString();
        }

        public void SetTextColor(Color color)
        {
            CurrentTextColor = color;
            TextColors = null;
        }

        public void SetTextColor(ColorStateList colors)
        {
            TextColors = colors;
            CurrentTextColor = new Color(colors.DefaultColor);
        }

        public void SetHintTextColor(Color color)
        {
            HintTextColor = color;
        }

        public void SetTextSize(ComplexUnitType unit, float size)
        {
            TextSize = TypedValue.ApplyDimension(unit, size, Resources.DisplayMetrics);
        }

        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
            Typeface = Typeface.Create(tf, style);
        }

        public void SetSingleLine()
        {
            SetSingleLine(true);
        }

        public void SetSingleLine(bool singleLine)
        {
            SingleLine = singleLine;
        }

        public void SetMaxLines(int maxLines)
        {
            MaxLines = maxLines;
        }

        public void SetLines(int lines)
        {
            // Only the maximum is set; Android's setLines fixes both the minimum and the maximum
            // line count.
            MaxLines = lines;
        }

        public void SetGravity(GravityFlags gravity)
        {
            Gravity = gravity;
        }

        /// <summary>
        /// The setting is ignored in this stub.
        /// </summary>
        public void SetIncludeFontPadding(bool includepad)
        {
        }

        /// <summary>
        /// Line spacing is ignored in this stub.
        /// </summary>
        public void SetLineSpacing(float add, float mult)
        {
        }

        public void AddTextChangedListener(ITextWatcher watcher)
        {
            watchers.Add(watcher);
        }

        public void RemoveTextChangedListener(ITextWatcher watcher)
        {
            watchers.Remove(watcher);
        }

        /// <summary>
        /// What the keyboard's action key does (search, done, ...): the EditorAction handlers run.
        /// </summary>
        public void OnEditorAction(ImeAction actionCode)
        {
            if (editorActionListener != null && editorActionListener.OnEditorAction(this, actionCode, null))
                return;
            EditorAction?.Invoke(this, new EditorActionEventArgs(true, actionCode, null));
        }

        public void SetOnEditorActionListener(IOnEditorActionListener l)
        {
            editorActionListener = l;
        }

        /// <summary>
        /// Ends the keyboard's composing of a word; the text typed so far stays.
        /// </summary>
        public void ClearComposingText()
        {
        }

        /// <summary>
        /// Makes the view exactly this wide (kept as its minimum width).
        /// </summary>
        public void SetWidth(int pixels)
        {
            // Android's setWidth also sets the maximum width; here only the minimum is set.
            SetMinimumWidth(pixels);
        }

        public void SetShadowLayer(float radius, float dx, float dy, Color color)
        {
            ShadowRadius = radius;
            ShadowDx = dx;
            ShadowDy = dy;
            ShadowColor = color;
        }

        public float ShadowRadius { get; private set; }

        public float ShadowDx { get; private set; }

        public float ShadowDy { get; private set; }

        public Color ShadowColor { get; private set; }

        public interface IOnEditorActionListener : IJavaObject
        {
            bool OnEditorAction(TextView v, [GeneratedEnum] ImeAction actionId, KeyEvent e);
        }

        public void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            compoundDrawables = new[] { left, top, right, bottom };
        }

        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            foreach (var d in new[] { left, top, right, bottom })
            {
                if (d != null)
                    d.SetBounds(0, 0, Math.Max(0, d.IntrinsicWidth), Math.Max(0, d.IntrinsicHeight));
            }
            compoundDrawables = new[] { left, top, right, bottom };
        }

        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom)
        {
            SetCompoundDrawablesWithIntrinsicBounds(left == 0 ? null : Resources.GetDrawable(left), top == 0 ? null : Resources.GetDrawable(top), right == 0 ? null : Resources.GetDrawable(right), bottom == 0 ? null : Resources.GetDrawable(bottom));
        }

        public Drawable[] GetCompoundDrawables()
        {
            return (Drawable[])compoundDrawables.Clone();
        }

        /// <summary>
        /// The padding is dropped, so TotalPaddingLeft and TotalPaddingRight never include it.
        /// </summary>
        public void SetCompoundDrawablePadding(int pad)
        {
        }

        public enum BufferType
        {
            Normal,
            Spannable,
            Editable,
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, ImeAction actionId, KeyEvent e)
            {
                Handled = handled;
                ActionId = actionId;
                Event = e;
            }

            public bool Handled { get; set; }

            public ImeAction ActionId { get; private set; }

            public KeyEvent Event { get; private set; }
        }

        sealed class Editable : Java.Lang.Object, IEditable
        {
            readonly string value;

            public Editable(string value)
            {
                this.value = value;
            }

            public int Length()
            {
                return value.Length;
            }

            public char CharAt(int index)
            {
                return value[index];
            }

            public override string ToString()
            {
                return value;
            }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public int SelectionStart { get; private set; }

        public int SelectionEnd { get; private set; }

        public void SetSelection(int index)
        {
            // There is no range check: an index past the text is kept as it is, where Android
            // throws. The selection is not moved when the text changes.
            SelectionStart = SelectionEnd = index;
        }

        public void SelectAll()
        {
            SelectionStart = 0;
            SelectionEnd = Length();
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public abstract class CompoundButton : Button
    {
        bool isChecked;
        IOnCheckedChangeListener listener;

        protected CompoundButton(Context context) : base(context)
        {
        }

        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected CompoundButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Drawable ButtonDrawable { get; private set; }

        /// <summary>
        /// Setting it to a new value tells the check listener, then the CheckedChange handlers.
        /// </summary>
        public virtual bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                if (listener != null)
                    listener.OnCheckedChanged(this, value);
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                if (Parent is RadioGroup && value)
                    ((RadioGroup)Parent).OnChildChecked(this);
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public void SetOnCheckedChangeListener(IOnCheckedChangeListener listener)
        {
            this.listener = listener;
        }

        public void Toggle()
        {
            Checked = !Checked;
        }

        public override bool PerformClick()
        {
            if (!(this is RadioButton && Checked))
                Toggle();
            return base.PerformClick();
        }

        public void SetButtonDrawable(int resid)
        {
            ButtonDrawable = resid == 0 ? null : Resources.GetDrawable(resid);
        }

        public void SetButtonDrawable(Drawable d)
        {
            ButtonDrawable = d;
        }

        public interface IOnCheckedChangeListener : IJavaObject
        {
            void OnCheckedChanged(CompoundButton buttonView, bool isChecked);
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; private set; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }

        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected CheckBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }

        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected RadioButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
