namespace Mirolor.XForms.Controls
{
    /// <summary> 
    /// Wheel scrolled listener interface. 
    /// 
    /// <p>The onScrollingStarted() method is called when the wheel view has just started scrolling
    /// and the onScrollingFinished() method is called when scrolling has just finished.
    /// <p>After scrolled listener registered you can get the scrolled flag with WheelView.isScrolled() method
    /// </summary> 
    public interface OnWheelScrollListener
    {
        /// <summary>
        /// Callback method to be executed when the wheel has started to scroll.
        /// <param name="wheel">the wheel view whose state has changed</param>
        /// </summary>
        void onScrollingStarted(WheelView wheel);

        /// <summary> 
        /// Callback method to be executed when the wheel scrolling is finished
        /// 
        /// <param name="wheel">the wheel view whose state has changed</param> 
        /// </summary> 
        void onScrollingFinished(WheelView wheel);
    }
}
