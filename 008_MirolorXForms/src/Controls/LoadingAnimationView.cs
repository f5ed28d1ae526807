/*
 * A ProgressBar used as a page-loading indicator, with an IsRunning flag that defaults to false
 * and is bound two-way. The constructor subscribes the view to its own PropertyChanged through
 * LoadingAnimationView_PropertyChanged. On Android it fixes the bar height at 6.
 */
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// Loading animation view. 主要用于页将加载时的进度条效果
    /// 
    /// </summary>
    public partial class LoadingAnimationView:ProgressBar
    {
        public LoadingAnimationView()
        {
            this.PropertyChanged += LoadingAnimationView_PropertyChanged;
            if(Device.OS == TargetPlatform.Android)
            {
                this.HeightRequest = 6;
            }
        }
        #region IsRunning
        public static readonly BindableProperty IsRunningProperty = BindableProperty.Create<LoadingAnimationView, bool>(p => p.IsRunning, false, BindingMode.TwoWay);
        public bool IsRunning
        {
            set
            {
                // An unchanged value returns early, so setting the same flag again raises no
                // change notification.
                if (this.IsRunning != value)
                {
                    SetValue(IsRunningProperty, value);
                    this.OnPropertyChanged("IsRunning");
                }
            }
            get
            {
                return (bool)GetValue(IsRunningProperty);
            }
        }
        #endregion
    }
}
