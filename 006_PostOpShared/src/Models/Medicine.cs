/*
 * Groups medicine names under one category text, read from JSON as category and items, with change
 * notification on both. The constant CustomCategoryName gives the category text for the group of
 * medicines the doctor typed in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// A group of medicines of one category; the custom category holds those the doctor typed in.
    /// </summary>
    public class Medicine : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _category;

        [JsonProperty("category")]
        public string Category
        {
            get { return _category; }
            set
            {
                // The comparison is ordinal, so only an exact change of the category text raises
                // Category.
                if (string.Equals(_category, value, StringComparison.Ordinal))
                {
                    return;
                }
                _category = value;
                OnPropertyChanged("Category");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> _items;

        [JsonProperty("items")]
        public List<string> Items
        {
            get { return _items; }
            set
            {
                // Reference comparison of lists, so names added to the current list raise nothing.
                if (Equals(_items, value))
                {
                    return;
                }
                _items = value;
                OnPropertyChanged("Items");
            }
        }

        /// <summary>
        /// A const, so its text is compiled into every caller. Changing it requires rebuilding code
        /// in other assemblies that use it.
        /// </summary>
        public const string CustomCategoryName = "自定义";

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
