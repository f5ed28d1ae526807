/*
 * A selectable picker entry whose Name, Code, Chosen and IsNotLastItem properties raise
 * PropertyChanged only when the stored value actually changes, so bound views are not refreshed
 * for nothing. Both equality and display go through Name.
 */
using System;

using System.ComponentModel;
using System.Diagnostics;

namespace Mirolor.XCore
{
    public class PickerData : INotifyPropertyChanged
    {
        public PickerData()
        {
            // Each new item counts as not last until a caller sets this to false.
            IsNotLastItem = true;
        }
        public string Name
        {
            get { return name; }
            set
            {
                // The ordinal comparison is case-sensitive, so renaming "ok" to "OK" still raises
                // a change.
                if (string.Equals(name, value, StringComparison.Ordinal))
                    return;

                name = value;
                OnPropertyChanged("Name");
            }
        }

        public string Code
        {
            get { return code; }
            set
            {
                if (string.Equals(code, value, StringComparison.Ordinal))
                    return;

                code = value;
                OnPropertyChanged("Code");
            }
        }
        public bool Chosen
        {
            get { return chosen; }
            set
            {
                if (chosen == value)
                    return;

                chosen = value;
                OnPropertyChanged("Chosen");
            }
        }
        public bool IsNotLastItem
        {
            get { return isNotLastItem; }
            set
            {
                if (isNotLastItem == value)
                    return;

                isNotLastItem = value;
                OnPropertyChanged("IsNotLastItem");
            }
        }
        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Compares Name with the other object's ToString. An item named "Red" therefore equals the
        /// string "Red" and any other PickerData named "Red", whatever its Code.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj != null && this.Name == obj.ToString();
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string name;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool chosen;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool isNotLastItem;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the handler to a local first means a concurrent unsubscribe cannot null it
            // between the check and the call.
            var handle = PropertyChanged;
            if (handle != null)
                handle(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
