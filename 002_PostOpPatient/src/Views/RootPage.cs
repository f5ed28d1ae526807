/*
 * Code-behind for the root page, which has no navigation bar and switches between a loading view
 * and an ad in a hybrid web view. When the RootViewModel's ad settings call LoadAd with a URL, the
 * page shows the ad and starts a one-second timer that runs CloseAdPageCommand after about five
 * seconds. CompleteAd switches back to the loading view. A "GoToAd" call from the web page sets
 * StopCompluteTime, which stops that timer before it closes the ad.
 */
using PostOp.Core;
using PostOp.Shared.ViewModels;
using Mirolor.XForms.Services;
using Mirolor.XForms.Views;
using System;
using Xamarin.Forms;

namespace PostOp.Patient.Views
{
    public partial class RootPage : BaseView
    {
        /// <summary>
        /// Set on the main thread by the GoToAd callback and read by the timer; nothing here sets
        /// it back to false.
        /// </summary>
        bool StopCompluteTime = false;

        public RootPage()
        {
            InitializeComponent();       

            EnableFirstLoadingAnimation = false;

            this.SetHasNavgationBar(false, false);

            this.BindingContextChanged += RootPage_BindingContextChanged;


            hybridWebView.RegisterCallback("GoToAd", (index) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    StopCompluteTime = true;
                });
            });



        }

        /// <summary>
        /// Treats the new binding context as a RootViewModel and sets both ad callbacks on it each
        /// time the context changes.
        /// </summary>
        void RootPage_BindingContextChanged(object sender, EventArgs e)
        {
            (BindingContext as RootViewModel).RootSettingAdInstance.LoadAd = (t) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    Loading.IsVisible = false;
                    LoadingAd.IsVisible = true;
                    var uri = t;
                    hybridWebView.Uri = new Uri(uri);

                    int totalTime = 0;
                   // Trace: totalTime rises from 0 to 4 on ticks one to four; on tick five it is
                   // already 4, so the command runs and the timer stops, about five seconds after
                   // the ad loads.
                   Device.StartTimer(new TimeSpan(0, 0, 1), () =>
                    {
                        if (this.StopCompluteTime)
                        {
                            // Returning false ends the timer without running CloseAdPageCommand.
                            return false;
                        }
                        if (totalTime < 4)
                        {
                            totalTime++;
                            
                        }else
                        {
                            (this.BindingContext as RootViewModel).CloseAdPageCommand.Execute(null);
                            return false;
                        }
                        return true;
                    });
                });

             
      
            };

            (BindingContext as RootViewModel).RootSettingAdInstance.CompleteAd = () =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    Loading.IsVisible = true;
                    LoadingAd.IsVisible = false;
                });
            };
           


        }





    }

}
