/*
 * Abstract partial FragmentActivity that also serves as a gesture listener. Its OnCreate here only
 * calls the base implementation.
 */
using Android.App;
using Android.Views;
using Android.OS;
using Java.Lang;
using Android.Support.V4.App;

namespace Mirolor.XForms.Droid.IM.Chatting.UI
{
	public abstract partial class IMBaseActivity : FragmentActivity
		, GestureDetector.IOnGestureListener
	{
		private static string tag = typeof(IMBaseActivity).Name;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}
	}
}
