// Stand-in for the Android host: android.text, the text-change callbacks and text helpers.
using System;
using Android.Runtime;

namespace Android.Text
{
    public interface ITextWatcher : IJavaObject
    {
        void AfterTextChanged(IEditable s);

        void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);

        void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
    }

    public interface INoCopySpan : IJavaObject
    {
    }

    /// <summary>
    /// IEditable declares none of the editing members that Android's Editable has, such as Append,
    /// Insert or Replace, so here it is only a character sequence.
    /// </summary>
    public interface IEditable : Java.Lang.ICharSequence
    {
    }

    public interface ISpannable : Java.Lang.ICharSequence
    {
    }

    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassPhone = 3,
        TextVariationPassword = 128,
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Java.Lang.ICharSequence text, int start, int before, int after)
        {
            Text = text;
            Start = start;
            BeforeCount = before;
            AfterCount = after;
        }

        public Java.Lang.ICharSequence Text { get; private set; }

        public int Start { get; private set; }

        public int BeforeCount { get; private set; }

        public int AfterCount { get; private set; }
    }

    public static class TextUtils
    {
        public enum TruncateAt
        {
            Start,
            Middle,
            End,
            Marquee,
        }

        public static bool IsEmpty(string str)
        {
            return string.IsNullOrEmpty(str);
        }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod : IJavaObject
    {
    }
}
