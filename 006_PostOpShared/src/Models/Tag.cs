/*
 * Holds one tag as a bindable model: each property maps to a JSON key through Newtonsoft
 * attributes and raises PropertyChanged only when its value really changes. The class does not opt
 * in member by member, so every public property except IsDeleteMode is serialized.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    public class Tag : INotifyPropertyChanged
    {
        long id;

        [JsonProperty("tagId")]
        public long Id
        {
            get { return id; }
            set
            {
                // Returning early on an equal value keeps a bound view from hearing about a change
                // that did not happen; every other setter here follows the same pattern.
                if (id == value)
                {
                    return;
                }
                id = value;
                OnPropertyChanged("Id");
            }
        }

        string name;

        [JsonProperty("tagName")]
        public string Name
        {
            get { return name; }
            set
            {
                // Ordinal comparison means a change of letter case alone, such as "tag" to "Tag",
                // counts as a new value and raises a notification; two nulls compare equal.
                if (string.Equals(name, value, StringComparison.Ordinal))
                {
                    return;
                }
                name = value;
                OnPropertyChanged("Name");
            }
        }

        long businessId;

        [JsonProperty("businessId")]
        public long BusinessId
        {
            get { return businessId; }
            set
            {
                if (businessId == value)
                {
                    return;
                }
                businessId = value;
                OnPropertyChanged("BusinessId");
            }
        }

        bool selected;

        /// <summary>
        /// Serialized under the key "chosen" rather than the property name, so JSON that only
        /// carries "selected" leaves this at its default of false.
        /// </summary>
        [JsonProperty("chosen")]
        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected == value)
                {
                    return;
                }
                selected = value;
                OnPropertyChanged("Selected");
            }
        }

        int status;

        [JsonProperty("status")]
        public int Status
        {
            get { return status; }
            set
            {
                if (status == value)
                {
                    return;
                }
                status = value;
                OnPropertyChanged("Status");
            }
        }

        bool isDeleteMode;

        /// <summary>
        /// View-only state kept out of JSON in both directions.
        /// </summary>
        [JsonIgnore]
        public bool IsDeleteMode
        {
            get { return isDeleteMode; }
            set
            {
                if (isDeleteMode == value)
                {
                    return;
                }
                isDeleteMode = value;
                OnPropertyChanged("IsDeleteMode");
            }
        }

        #region Property Changed

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached; virtual so a subclass can add work
        /// around each notification.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion


    }
}
