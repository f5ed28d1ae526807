using System;
using System.ComponentModel;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// A wrapper viewmodel to track a selected select option for a list screen.
    /// </summary>
    public class SelectableWrapper<T> : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// The image source when the item is selected.
        /// </summary>
        private const string selectedSource = "office_btn_on.png";

        /// <summary>
        /// The image source when the item is not selected.
        /// </summary>
        private const string unSelectedSource = "office_btn_off.png";

        private T item;

        private bool isSelected;

        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion FIelds

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectableWrapper{T}"/> class.
        /// </summary>
        /// <param name="item">The item to be tracked.</param>
        public SelectableWrapper(T item)
        {
            // No one can have subscribed yet, so this assignment raises nothing observable.
            Item = item;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or sets the item.
        /// </summary>
        /// <value>
        /// The item.
        /// </value>
        public T Item
        {
            get
            {
                return item;
            }
            set
            {
                // Static Equals copes with a null item or value. Assigning an equal item raises no
                // event.
                if (Equals(item, value))
                {
                    return;
                }

                item = value;
                OnPropertyChanged("Item");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                if (isSelected == value)
                {
                    return;
                }

                isSelected = value;
                // ImageSource has no setter and is derived from isSelected, so its change must be
                // raised here or bound images keep the old button. Both events fire after the
                // field is updated, so handlers read the new value.
                OnPropertyChanged("ImageSource");
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Gets the image source.
        /// </summary>
        /// <value>
        /// The image source.
        /// </value>
        public string ImageSource
        {
            get
            {
                return IsSelected ? selectedSource : unSelectedSource;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Called when INotify properies change.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying to a local keeps a handler that unsubscribes on another thread between the
            // null check and the call from causing a null reference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion Methods
    }
}
