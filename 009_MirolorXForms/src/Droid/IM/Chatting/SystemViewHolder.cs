/*
 * Adds one settable TextView to BaseHolder and passes the row type through.
 */
using Android.Widget;


namespace Mirolor.XForms.Droid.IM.Chatting
{
	public class SystemViewHolder : BaseHolder
	{
		public SystemViewHolder(int type)
			: base(type)
		{
		}
		
		public TextView SystemView { get; set; }

	}
}
