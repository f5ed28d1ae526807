/*
 * Describes one health guide article for listing: id, title, subtitle, the page address and the
 * picture address, each mapped to its own JSON key. Every property raises PropertyChanged only
 * when its value really changes, so a list of guides can rebind a single row when one field is
 * updated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// A health guide (article) with its page address and picture.
    /// </summary>
    public class Guide : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _id;

        [JsonProperty("id")]
        public long Id
        {
            get { return _id; }
            set
            {
                // Boxed longs are compared by value. An id that is never set stays 0.
                if (Equals(_id, value))
                {
                    return;
                }
                _id = value;
                OnPropertyChanged("Id");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _title;

        [JsonProperty("title")]
        public string Title
        {
            get { return _title; }
            set
            {
                // Exact ordinal text comparison. Title and SubTitle are independent, so changing
                // one raises only its own name.
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _subTitle;

        [JsonProperty("subTitle")]
        public string SubTitle
        {
            get { return _subTitle; }
            set
            {
                if (string.Equals(_subTitle, value, StringComparison.Ordinal))
                {
                    return;
                }
                _subTitle = value;
                OnPropertyChanged("SubTitle");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _url;

        /// <summary>
        /// The article's page address as text. Nothing in this class checks or opens it.
        /// </summary>
        [JsonProperty("url")]
        public string Url
        {
            get { return _url; }
            set
            {
                if (string.Equals(_url, value, StringComparison.Ordinal))
                {
                    return;
                }
                _url = value;
                OnPropertyChanged("Url");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _pictureUrl;

        /// <summary>
        /// The picture address is kept apart from Url, so either can be set or left null without
        /// the other.
        /// </summary>
        [JsonProperty("pictureUrl")]
        public string PictureUrl
        {
            get { return _pictureUrl; }
            set
            {
                if (string.Equals(_pictureUrl, value, StringComparison.Ordinal))
                {
                    return;
                }
                _pictureUrl = value;
                OnPropertyChanged("PictureUrl");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied before the check. With no subscribers nothing is raised.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
