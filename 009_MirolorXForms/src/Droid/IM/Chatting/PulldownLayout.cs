/*
 * A SwipeRefreshLayout whose only addition is a settable ChatView reference.
 */
using System;

using Android.App;
using Android.Content;
using Android.Util;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Graphics;
using Android.Views;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    public class PulldownLayout : SwipeRefreshLayout
    {
        public PulldownLayout(Context context) : base(context)
        {

        }

        public PulldownLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {

        }

        /// <summary>
        /// Xamarin.Android calls this constructor when it wraps an existing Java instance of the
        /// view.
        /// </summary>
        public PulldownLayout(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ChatView ChatView { get; set; }
    }
}
