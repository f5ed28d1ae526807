// Stand-in for the Android host: the application. Its Context is the app's context, there from the
// start; it tracks the activities created, for the lifecycle callbacks registered with it.
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
    public class Application : Context
    {
        static Application current = new Application();
        readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks>();

        public Application()
        {
        }

        internal static Application Current
        {
            get { return current; }
        }

        public static Context Context
        {
            get { return current; }
        }

        public override Context ApplicationContext
        {
            get { return this; }
        }

        public virtual void OnCreate()
        {
        }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            callbacks.Add(callback);
        }

        internal void OnActivityCreated(Activity activity)
        {
            foreach (var callback in callbacks.ToArray())
                callback.OnActivityCreated(activity, null);
        }

        public interface IActivityLifecycleCallbacks : Android.Runtime.IJavaObject
        {
            void OnActivityCreated(Activity activity, Android.OS.Bundle savedInstanceState);
        }
    }
}
