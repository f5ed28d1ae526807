/*
 * Declares an empty type with only a parameterless constructor.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;


namespace Mirolor.XForms.Droid.IM.Chatting
{
	public class SessionListView 
	{
	    public SessionListView () {
	    }
	}
}
