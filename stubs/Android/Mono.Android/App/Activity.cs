// Stand-in for the Android host: the activity. Context.StartActivity creates it and runs OnCreate
// on the main looper; the activities started and not finished form a stack, whose top is Current.
// FindViewById<T> gives a T: the view of that id in the content view, or one made on first lookup
// and kept, so it keeps what is set on it. Finish runs OnDestroy and hands a result set with
// SetResult to the activity that started this one for a result.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
        FirstUser = 1,
    }

    public class Activity : ContextThemeWrapper
    {
        static readonly List<Activity> stack = new List<Activity>();
        readonly Dictionary<int, View> views = new Dictionary<int, View>();
        Activity caller;
        int requestCode = -1;
        Result resultCode = Result.Canceled;
        Intent resultData;

        public Activity()
        {
        }

        /// <summary>
        /// The activity on top: the last started one that has not finished.
        /// </summary>
        public static Activity Current
        {
            get
            {
                lock (stack) return stack.Count == 0 ? null : stack[stack.Count - 1];
            }
        }

        public Intent Intent { get; set; }

        public bool IsFinishing { get; private set; }

        public bool IsDestroyed { get; private set; }

        public View ContentView { get; private set; }

        /// <summary>
        /// The view that has the focus: here the content view.
        /// </summary>
        public View CurrentFocus
        {
            get { return ContentView; }
        }

        public ActionBar ActionBar { get; } = new ActionBar();

        public Window Window { get; } = new Window();

        public Android.Views.IWindowManager WindowManager
        {
            get { return (Android.Views.IWindowManager)GetSystemService(WindowService); }
        }

        public ScreenOrientation RequestedOrientation { get; set; }

        public LayoutInflater LayoutInflater
        {
            get { return LayoutInflater.From(this); }
        }

        public Application Application
        {
            get { return Application.Current; }
        }

        public override Context ApplicationContext
        {
            get { return Application.Current; }
        }

        public Android.Content.Res.AssetManager Assets
        {
            get { return Android.Content.Res.AssetManager.Shared; }
        }

        internal void Create(Bundle savedInstanceState)
        {
            lock (stack) stack.Add(this);
            Application.Current.OnActivityCreated(this);
            OnCreate(savedInstanceState);
            OnStart();
            OnResume();
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual void OnLowMemory()
        {
        }

        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                OnBackPressed();
                return true;
            }
            return false;
        }

        public void SetContentView(View view)
        {
            if (ContentView != null) ContentView.DispatchAttached(false);
            ContentView = view;
            if (view != null) view.DispatchAttached(true);
        }

        public void SetContentView(int layoutResID)
        {
            SetContentView(LayoutInflater.Inflate(layoutResID, null));
        }

        /// <summary>
        /// When no view has this id, this stub makes one and returns it, unlike Android, which
        /// returns null.
        /// </summary>
        public T FindViewById<T>(int id) where T : View
        {
            var found = FindViewById(id) as T;
            if (found != null) return found;
            View view;
            if (!views.TryGetValue(id, out view) || !(view is T))
            {
                view = (View)Activator.CreateInstance(typeof(T), (Context)this);
                view.Id = id;
                views[id] = view;
            }
            return (T)view;
        }

        public View FindViewById(int id)
        {
            View view;
            if (ContentView != null && (view = ContentView.FindViewById(id)) != null) return view;
            return views.TryGetValue(id, out view) ? view : null;
        }

        public void RunOnUiThread(Action action)
        {
            new Handler(Looper.MainLooper).Post(action);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            var activity = (Activity)Activator.CreateInstance(intent.ActivityType, true);
            activity.Intent = intent;
            activity.caller = this;
            activity.requestCode = requestCode;
            new Handler(Looper.MainLooper).Post(() => activity.Create(null));
        }

        public void SetResult(Result resultCode)
        {
            this.resultCode = resultCode;
        }

        public void SetResult(Result resultCode, Intent data)
        {
            this.resultCode = resultCode;
            resultData = data;
        }

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            new Handler(Looper.MainLooper).Post(() =>
            {
                OnPause();
                OnStop();
                lock (stack) stack.Remove(this);
                if (ContentView != null) ContentView.DispatchAttached(false);
                IsDestroyed = true;
                OnDestroy();
                if (caller != null && requestCode >= 0)
                    caller.OnActivityResult(requestCode, resultCode, resultData);
            });
        }
    }

    public class ContextThemeWrapper : Context
    {
        /// <summary>
        /// The theme is ignored in this stub; Android applies it to the views made afterwards.
        /// </summary>
        public void SetTheme(int resid)
        {
        }
    }

    public class ActionBar : Java.Lang.Object
    {
        public bool IsShowing { get; private set; } = true;

        public string Title { get; set; }

        public void Hide()
        {
            IsShowing = false;
        }

        public void Show()
        {
            IsShowing = true;
        }

        /// <summary>
        /// This and both SetIcon overloads ignore their argument in this stub, unlike Android,
        /// which changes what the action bar shows.
        /// </summary>
        public void SetDisplayShowHomeEnabled(bool showHome)
        {
        }

        public void SetIcon(int resId)
        {
        }

        public void SetIcon(Android.Graphics.Drawables.Drawable icon)
        {
        }
    }

    public class Window : Java.Lang.Object
    {
        public WindowManagerFlags Flags { get; private set; }

        public SoftInput SoftInputMode { get; private set; }

        public void AddFlags(WindowManagerFlags flags)
        {
            Flags |= flags;
        }

        public void ClearFlags(WindowManagerFlags flags)
        {
            Flags &= ~flags;
        }

        public void SetSoftInputMode(SoftInput mode)
        {
            SoftInputMode = mode;
        }

        /// <summary>
        /// The feature is ignored in this stub; Android turns it on for the window when this is
        /// called before the content view is set.
        /// </summary>
        public void RequestFeature(WindowFeatures featureId)
        {
        }
    }

    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 128,
        Fullscreen = 1024,
    }

    [Flags]
    public enum SoftInput
    {
        StateHidden = 2,
        AdjustResize = 16,
        AdjustPan = 32,
    }

    public enum WindowFeatures
    {
        NoTitle = 1,
    }

    public class ActivityManager : Java.Lang.Object
    {
        /// <summary>
        /// The memory budget of an app, in MB.
        /// </summary>
        public int MemoryClass
        {
            // This is a fixed 64 in this stub; Android reports a value that depends on the device.
            get { return 64; }
        }
    }
}
