// Stand-in for the Android host: status-bar notifications. There is no status bar here: a
// notification posted is kept by the manager (Posted) and written to the console.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
    [Flags]
    public enum NotificationDefaults
    {
        Sound = 1,
        Vibrate = 2,
        Lights = 4,
        All = -1,
    }

    [Flags]
    public enum NotificationFlags
    {
        ShowLights = 1,
        OngoingEvent = 2,
        AutoCancel = 16,
    }

    public class Notification : Java.Lang.Object
    {
        public int Icon { get; set; }

        public Java.Lang.ICharSequence TickerText { get; set; }

        public string ContentTitle { get; set; }

        public string ContentText { get; set; }

        public NotificationDefaults Defaults { get; set; }

        public NotificationFlags Flags { get; set; }

        public int LedARGB { get; set; }

        public int LedOnMS { get; set; }

        public int LedOffMS { get; set; }

        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context)
            {
            }

            public Builder SetLights(int argb, int onMs, int offMs)
            {
                notification.LedARGB = argb;
                notification.LedOnMS = onMs;
                notification.LedOffMS = offMs;
                return this;
            }

            public Builder SetSmallIcon(int icon)
            {
                notification.Icon = icon;
                return this;
            }

            public Builder SetTicker(string tickerText)
            {
                notification.TickerText = new Java.Lang.String(tickerText);
                return this;
            }

            public Builder SetContentTitle(string title)
            {
                notification.ContentTitle = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.ContentText = text;
                return this;
            }

            public Builder SetDefaults(NotificationDefaults defaults)
            {
                notification.Defaults = defaults;
                return this;
            }

            public Builder SetAutoCancel(bool autoCancel)
            {
                // Passing false leaves the flag as it was in this stub; Android's
                // SetAutoCancel(false) clears it.
                if (autoCancel) notification.Flags |= NotificationFlags.AutoCancel;
                return this;
            }

            public Notification Notification
            {
                get { return notification; }
            }

            public Notification Build()
            {
                return notification;
            }
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        readonly Dictionary<int, Notification> posted = new Dictionary<int, Notification>();

        public IDictionary<int, Notification> Posted
        {
            get { return posted; }
        }

        public void Notify(int id, Notification notification)
        {
            posted[id] = notification;
            Console.WriteLine("[notification] " + notification.ContentTitle + " " + (notification.TickerText == null ? notification.ContentText : notification.TickerText.ToString()));
        }

        public void Cancel(int id)
        {
            posted.Remove(id);
        }

        public void CancelAll()
        {
            posted.Clear();
        }
    }
}
