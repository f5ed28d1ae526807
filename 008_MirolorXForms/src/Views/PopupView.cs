using System;

using Xamarin.Forms;

namespace Mirolor.XForms.Views
{
    /// <summary>
    /// Display type of popup view
    /// </summary>
    public enum PopupType
    {
        /// <summary>
        /// All area
        /// </summary>
        All,
        /// <summary>
        /// top of screen
        /// </summary>
        ExcludeActionBar
    }

    /// <summary>
    /// For global popup view in cross-platform
    /// </summary>
    public class ShowPopupEventArg : EventArgs
    {
        /// <summary>
        /// 用xaml产生的对应的view
        /// </summary>
        public VisualElement Element;
        /// <summary>
        /// These are public fields, not properties, so they are set directly by whoever raises the
        /// popup.
        /// </summary>
        public PopupType PopupType;
        /// <summary>
        /// The value is carried as given, and this class applies no range check.
        /// </summary>
        public double OffsetY;
    }
}
