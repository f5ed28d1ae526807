/*
 * A WebImage that holds an EventHandler<int> in its DownloadEvent property. The handler is kept in
 * a plain field rather than a bindable property, and PropertyChanged is raised only when a
 * different handler is assigned.
 */
using System;
using System.Diagnostics;

using XLabs;
using XLabs.Forms.Controls;

using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    public class WebImageView : WebImage
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler<int> downloadEvent;

        public WebImageView()
        {
        }

        /// <summary>
        /// Gets or sets the download event.
        /// </summary>
        /// <value>The download event.</value>
        public EventHandler<int> DownloadEvent
        {
            get
            {
                return downloadEvent;
            }
            set
            {
                // The casts to object make this a reference comparison, so assigning the same
                // delegate instance returns without notification.
                if ((object)this.downloadEvent == (object)value)
                {
                    return;
                }

                this.downloadEvent = value;

                this.OnPropertyChanged("DownloadEvent");
            }
        }
    }
}
