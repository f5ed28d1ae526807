/*
 * Models one node of server-sent reference data. Json.NET fills the serialized properties,
 * including nested Items lists, to any depth. Display and Parent are never read from JSON and are
 * left for other code to set. Each setter returns early on an equal value and otherwise raises
 * PropertyChanged with the property name. AllChildren is not stored; it is rebuilt from Items on
 * every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// An item of the reference data (diseases, operations, conditions) as a tree: Items are the
    /// children, Parent the item above, Display the path of titles from the root.
    /// </summary>
    public class BaseData : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _id;

        [JsonProperty("id")]
        public string Id
        {
            get { return _id; }
            set
            {
                // Ordinal comparison: ids that differ only in letter case are different values and
                // notify.
                if (string.Equals(_id, value, StringComparison.Ordinal))
                {
                    return;
                }
                _id = value;
                OnPropertyChanged("Id");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _code;

        [JsonProperty("code")]
        public string Code
        {
            get { return _code; }
            set
            {
                if (string.Equals(_code, value, StringComparison.Ordinal))
                {
                    return;
                }
                _code = value;
                OnPropertyChanged("Code");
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
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _display;

        /// <summary>
        /// JsonIgnore means Display is null on every deserialized node and is never sent back; only
        /// code outside this class fills it.
        /// </summary>
        [JsonIgnore]
        public string Display
        {
            get { return _display; }
            set
            {
                if (string.Equals(_display, value, StringComparison.Ordinal))
                {
                    return;
                }
                _display = value;
                OnPropertyChanged("Display");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _level;

        /// <summary>
        /// Level is a non-nullable int, so a node whose JSON lacks level reads as 0.
        /// </summary>
        [JsonProperty("level")]
        public int Level
        {
            get { return _level; }
            set
            {
                if (Equals(_level, value))
                {
                    return;
                }
                _level = value;
                OnPropertyChanged("Level");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _widget;

        [JsonProperty("widget")]
        public string Widget
        {
            get { return _widget; }
            set
            {
                if (string.Equals(_widget, value, StringComparison.Ordinal))
                {
                    return;
                }
                _widget = value;
                OnPropertyChanged("Widget");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _widgetDisplay;

        [JsonProperty("widgetDisplay")]
        public string WidgetDisplay
        {
            get { return _widgetDisplay; }
            set
            {
                if (string.Equals(_widgetDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }
                _widgetDisplay = value;
                OnPropertyChanged("WidgetDisplay");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _itemsCategory;

        [JsonProperty("itemsCategory")]
        public string ItemsCategory
        {
            get { return _itemsCategory; }
            set
            {
                if (string.Equals(_itemsCategory, value, StringComparison.Ordinal))
                {
                    return;
                }
                _itemsCategory = value;
                OnPropertyChanged("ItemsCategory");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _hasItems;

        /// <summary>
        /// HasItems is nullable, so an absent hasItems stays null rather than false. It is kept
        /// apart from Items and never checked against it here: a node can report true while Items
        /// is null.
        /// </summary>
        [JsonProperty("hasItems")]
        public bool? HasItems
        {
            get { return _hasItems; }
            set
            {
                if (Equals(_hasItems, value))
                {
                    return;
                }
                _hasItems = value;
                OnPropertyChanged("HasItems");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<BaseData> _items;

        [JsonProperty("items")]
        public List<BaseData> Items
        {
            get { return _items; }
            set
            {
                // Equals on lists compares references. Assigning a different list with the same
                // contents still notifies, while adding to or removing from the current list
                // raises nothing. Setting Items also leaves each child's Parent untouched.
                if (Equals(_items, value))
                {
                    return;
                }
                _items = value;
                OnPropertyChanged("Items");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BaseData _parent;

        /// <summary>
        /// Parent is not serialized and not filled when Items is set, so after deserialization
        /// every Parent is null until code links the tree. AllChildren never follows Parent, so
        /// these links cannot make it loop.
        /// </summary>
        [JsonIgnore]
        public BaseData Parent
        {
            get { return _parent; }
            set
            {
                if (Equals(_parent, value))
                {
                    return;
                }
                _parent = value;
                OnPropertyChanged("Parent");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dictionary<string, Stages> _stages;

        /// <summary>
        /// Keyed by string and replaced only as a whole dictionary; changes inside the current
        /// dictionary raise nothing.
        /// </summary>
        [JsonProperty("stages")]
        public Dictionary<string, Stages> Stages
        {
            get { return _stages; }
            set
            {
                if (Equals(_stages, value))
                {
                    return;
                }
                _stages = value;
                OnPropertyChanged("Stages");
            }
        }

        /// <summary>
        /// This item's children and all their descendants, depth first.
        /// </summary>
        [JsonIgnore]
        public List<BaseData> AllChildren
        {
            get
            {
                var result = new List<BaseData>();
                // Null Items gives an empty list rather than null, so callers can enumerate a
                // leaf's AllChildren directly.
                if (Items != null)
                {
                    foreach (var item in Items)
                    {
                        result.Add(item);
                        // Pre-order walk: for a node with children A and B, where A has A1 and A2,
                        // the result is A, A1, A2, B. Each read builds new lists for the whole
                        // subtree, so reading it in a loop repeats that work.
                        result.AddRange(item.AllChildren);
                    }
                }
                return result;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local before it is tested and invoked, so removing the last
        /// handler in between cannot cause a null invocation.
        /// </summary>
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
