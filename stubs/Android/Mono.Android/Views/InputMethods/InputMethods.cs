// Stand-in for the Android host: the soft keyboard. There is no keyboard here: hiding or showing
// it does nothing.
using System;

namespace Android.Views.InputMethods
{
    public enum ImeAction
    {
        ImeNull = 0,
        Unspecified = 0,
        None = 1,
        Go = 2,
        Search = 3,
        Send = 4,
        Next = 5,
        Done = 6,
    }

    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2,
    }

    [Flags]
    public enum ShowFlags
    {
        Implicit = 1,
        Forced = 2,
    }

    public class InputMethodManager : Java.Lang.Object
    {
        public bool IsActive
        {
            get { return false; }
        }

        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags)
        {
            return false;
        }

        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            return false;
        }

        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags)
        {
        }
    }

    public class EditorInfo : Java.Lang.Object
    {
        public ImeFlags ImeOptions { get; set; }
    }

    [Flags]
    public enum ImeFlags
    {
        NoEnterAction = 1073741824,
    }

    public interface IInputConnection : Android.Runtime.IJavaObject
    {
        bool CommitText(Java.Lang.ICharSequence text, int newCursorPosition);

        bool DeleteSurroundingText(int beforeLength, int afterLength);

        bool SendKeyEvent(KeyEvent e);
    }
}

namespace Android.OS
{
    public interface IBinder : Android.Runtime.IJavaObject
    {
    }
}

namespace Android.Views
{
    public partial class View
    {
        public Android.OS.IBinder WindowToken
        {
            // Always null, even for an attached view; Android gives the window's token once the
            // view is attached.
            get { return null; }
        }
    }
}
