/*
 * A serializable category of a follow-up template. Its three properties map to JSON keys, and each
 * one raises a change notice through the base class's OnPropertyChanged only when the new value
 * differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// A category of a follow-up template (medication, scale, questionnaire, ...) with its task
    /// items and guides.
    /// </summary>
    public class CategoryItem : HasReminderItem
    {
        /// <summary>
        /// Hidden from the debugger so that only the Category property shows when an instance is
        /// inspected; the other backing fields here work the same way.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _category;

        [JsonProperty("category")]
        public string Category
        {
            get { return _category; }
            set
            {
                if (string.Equals(_category, value, StringComparison.Ordinal))
                {
                    return;
                }
                _category = value;
                OnPropertyChanged("Category");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Guides _guides;

        [JsonProperty("guides")]
        public Guides Guides
        {
            get { return _guides; }
            set
            {
                if (Equals(_guides, value))
                {
                    return;
                }
                _guides = value;
                OnPropertyChanged("Guides");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObservableCollection<TaskItem> _items;

        [JsonProperty("items")]
        public ObservableCollection<TaskItem> Items
        {
            get { return _items; }
            set
            {
                // ObservableCollection does not override Equals, so this is a reference check.
                // Assigning the same list again raises nothing, while a new list with equal items
                // still raises Items. Adding or removing task items raises only the collection's
                // own events.
                if (Equals(_items, value))
                {
                    return;
                }
                _items = value;
                OnPropertyChanged("Items");
            }
        }
    }
}
