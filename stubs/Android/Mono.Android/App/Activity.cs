// Stand-in for the Android host: the activity. Context.StartActivity creates it and runs
// OnCreate on the main looper. FindViewById<T> gives a T: the activity's view of that id, made
// on first lookup and kept, so it keeps what is set on it.
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Activity : Android.Content.Context
    {
        readonly Dictionary<int, View> views = new Dictionary<int, View>();

        /// <summary>
        /// The activity whose OnCreate ran last: the one on top.
        /// </summary>
        public static Activity Current { get; private set; }

        public Activity()
        {
        }

        public Android.Content.Intent Intent { get; set; }

        public bool IsFinishing { get; private set; }

        internal void Create(Bundle savedInstanceState)
        {
            Current = this;
            OnCreate(savedInstanceState);
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public T FindViewById<T>(int id) where T : View
        {
            View view;
            if (!views.TryGetValue(id, out view))
            {
                view = (View)Activator.CreateInstance(typeof(T), this);
                view.Id = id;
                views[id] = view;
            }
            return view as T;
        }

        public virtual void Finish()
        {
            IsFinishing = true;
        }
    }
}
