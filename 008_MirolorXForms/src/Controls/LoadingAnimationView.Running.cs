using System.ComponentModel;
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    public partial class LoadingAnimationView
    {
        const string animationName = "LoadingAnimation";

        /// <summary>
        /// While IsRunning the bar fills from empty to full once a second, over and over; when it
        /// stops the bar is emptied.
        /// </summary>
        void LoadingAnimationView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != IsRunningProperty.PropertyName)
            {
                return;
            }
            if (IsRunning)
            {
                this.Animate(animationName, v => Progress = v, 0, 1, 16, 1000, Easing.Linear, (v, cancelled) => Progress = 0, () => IsRunning);
            }
            else
            {
                this.AbortAnimation(animationName);
                Progress = 0;
            }
        }
    }
}
