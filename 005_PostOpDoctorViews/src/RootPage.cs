/*
 * Splash page that shows a loading view and lets RootViewModel's RootSettingAdInstance swap in a
 * web ad. The ad closes itself after a countdown unless the ad page calls back. The view model
 * drives the page through two delegates installed when the binding context is set. LoadAd shows
 * the ad URL and starts the countdown, and CompleteAd restores the loading view.
 */
using System;
using Mirolor.XForms.Views;
using Xamarin.Forms;
using PostOp.Doctor.Views;
using Mirolor.XForms.Controls;

namespace PostOp.Doctor.Views
{
    public partial class RootPage : BaseView
    {
        /// <summary>
        /// Set true by the web page's "GoToAd" callback. It makes the countdown stop without
        /// closing the ad page.
        /// </summary>
        private bool StopCompluteTime ;
        public RootPage()
        {
            StopCompluteTime = false;
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
            SetHasNavgationBar(false, false);
            BindingContextChanged += RootPage_BindingContextChanged;
            SetHasNavgationBar(false, false);
            // The flag is set on the main thread, the same thread the countdown timer reads it on.
            this.hybridWebView.RegisterCallback("GoToAd",(index)=>{
                Device.BeginInvokeOnMainThread(()=>{
                    this.StopCompluteTime = true;
                });
            });

        }

        void RootPage_BindingContextChanged(object sender, EventArgs e)
        {
            (BindingContext as PostOp.Shared.ViewModels.RootViewModel).RootSettingAdInstance.LoadAd = (t) =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.Loading.IsVisible = false;
                        this.LoadingAd.IsVisible = true;
                        var url = t;
                        this.hybridWebView.Uri = new Uri(url);
                        var totalTime = 0;
                        // The timer ticks once a second. The first four ticks count totalTime up
                        // to 4 and return true. The fifth tick runs CloseAdPageCommand and returns
                        // false to end the timer, about five seconds after loading. It ends at
                        // once if GoToAd fired.
                        Device.StartTimer(new TimeSpan(0, 0, 1), () =>
                        {
                            if (this.StopCompluteTime) {
                                return false;
                            }
                            if (totalTime < 4)
                            {
                                totalTime++;
                                return true;
                            }
                            (this.BindingContext as PostOp.Shared.ViewModels.RootViewModel).CloseAdPageCommand.Execute(null);
                            return false;
                        });
                    });
                };

            (BindingContext as PostOp.Shared.ViewModels.RootViewModel).RootSettingAdInstance.CompleteAd = () =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                        {
                            this.Loading.IsVisible = true;
                            this.LoadingAd.IsVisible = false;
                        });
                };
        }
    }
}
