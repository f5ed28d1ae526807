/*
 * Holds a context and the gift item list for a GiftPanel, replacing a null list with an empty one
 * so IMApplications never returns null.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Util;

using Mirolor.XCore.IM;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    public class GiftPanelControl
    {
        private Context mContext;

        public GiftPanelControl(Context context, List<Mirolor.XCore.IM.IMApplication> apps)
        {
            mContext = context;
            IMApplications = apps;
            if (IMApplications == null)
            {
                IMApplications = new List<Mirolor.XCore.IM.IMApplication>();
            }
        }
        /// <summary>
        /// The setter is private, so the list reference stays fixed once the constructor has run.
        /// </summary>
        public List<Mirolor.XCore.IM.IMApplication> IMApplications
        {
            get;
            private set;
        }
    }
}
