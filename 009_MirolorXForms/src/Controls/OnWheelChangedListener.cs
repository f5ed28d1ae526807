namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// Wheel changed listener interface.
    /// <p>The onChanged() method is called whenever current wheel positions is changed:
    /// -wheel view is scrolled</p>
    /// </summary>
    public interface OnWheelChangedListener
    {
        /// <summary> 
        /// Callback method to be invoked when current item changed
        /// <param name="wheel">the wheel view whose state has changed</param>
        /// <param name="oldValue">the old value of current item</param>
        /// <param name="newValue">the new value of current item</param> 
        /// </summary>
        void onChanged(WheelView wheel, int oldValue, int newValue);
    }
}
