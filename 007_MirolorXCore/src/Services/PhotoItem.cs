/*
 * Holds the data for one photo entry as bindable properties, so anything subscribed to
 * PropertyChanged learns when a value changes. Each setter compares the new value with the stored
 * one and returns early when they match, so assigning the same value again raises no event.
 * Otherwise it stores the value and calls OnPropertyChanged, which gets the property's name from
 * the caller-name attribute. No property depends on another, so they can be set in any order.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
namespace Mirolor.XCore.Services {
    public class PhotoItem : INotifyPropertyChanged {
        /// <summary>
        /// Title and Caption start as empty strings, but the other string fields start as null, so
        /// Url, ThumbUrl, Mask and Category can return null until they are set.
        /// </summary>
        string title = string.Empty;
        string caption = string.Empty;
        /// <summary>
        /// The Never state hides these backing fields in the debugger's variable views, so only the
        /// public properties show each value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _itemIndex;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _mask;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _parentId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _isLocal;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _isAdd;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Url;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _thumbUrl;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.DateTime? _created;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _isSelected;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _category;
        public int Id {
            get {
                return _id;
            }
            set {
                // Every setter in this class uses this guard. Assigning 5 when Id is already 5
                // returns before raising the event, so bindings are not refreshed needlessly and a
                // two-way binding that writes back the same value cannot loop.
                if (_id == value)
                    return;
                _id = value;
                OnPropertyChanged();
            }
        }
        public int ItemIndex {
            get {
                return _itemIndex;
            }
            set {
                if (_itemIndex == value)
                    return;
                _itemIndex = value;
                OnPropertyChanged();
            }
        }
        public string Mask {
            get {
                return _mask;
            }
            set {
                // The static string.Equals is ordinal and accepts null on either side. Null to
                // null counts as unchanged, but null to an empty string counts as a change and
                // raises the event.
                if (string.Equals(_mask, value))
                    return;
                _mask = value;
                OnPropertyChanged();
            }
        }
        public int ParentId {
            get {
                return _parentId;
            }
            set {
                if (_parentId == value)
                    return;
                _parentId = value;
                OnPropertyChanged();
            }
        }
        public bool IsLocal {
            get {
                return _isLocal;
            }
            set {
                if (_isLocal == value)
                    return;
                _isLocal = value;
                OnPropertyChanged();
            }
        }
        public bool IsAdd {
            get {
                return _isAdd;
            }
            set {
                if (_isAdd == value)
                    return;
                _isAdd = value;
                OnPropertyChanged();
            }
        }

        public string Url {
            get {
                return _Url;
            }
            set {
                if (string.Equals(_Url, value))
                    return;
                _Url = value;
                OnPropertyChanged();
            }
        }

        public string ThumbUrl {
            get {
                return _thumbUrl;
            }
            set {
                if (string.Equals(_thumbUrl, value))
                    return;
                _thumbUrl = value;
                OnPropertyChanged();
            }
        }
        public System.DateTime? Created {
            get {
                return _created;
            }
            set {
                // Equality on nullable DateTime treats two nulls as equal and a null against any
                // date as different, so clearing a set date raises the event once.
                if (_created == value)
                    return;
                _created = value;
                OnPropertyChanged();
            }
            
        }
        public string Title {
            get {
                return title;
            }
            set {
                if (string.Equals(title, value))
                    return;
                title = value;
                OnPropertyChanged();
            }

        }

        public string Caption {
            get { return caption; }
            set {
                if (string.Equals(caption, value))
                    return;
                caption = value;
                OnPropertyChanged();
            }
        }
        public bool IsSelected {
            get {
                return _isSelected;
            }
            set {
                if (_isSelected == value)
                    return;
                _isSelected = value;
                OnPropertyChanged();
            }
        }

        public string Category {
            get {
                return _category;
            }
            set {
                if (string.Equals(_category, value))
                    return;
                _category = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With CallerMemberName, a setter's bare call passes its own property name, such as
        /// "Title". An explicit argument overrides it.
        /// </summary>
        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            // The delegate is copied to a local before the null check. If a handler is removed on
            // another thread between the check and the invoke, this avoids a null invocation.
            var changed = PropertyChanged;
            if (changed == null)
                return;
            // Handlers run synchronously on the setter's thread, after the field already holds the
            // new value.
            changed.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
