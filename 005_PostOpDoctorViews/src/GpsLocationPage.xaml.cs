/*
 * Shows a location in a hybrid web view. On first appearance the page loads a local HTML file and
 * starts a background wait that ends when the web view reports it has finished loading or after
 * about 10 seconds. When the view model calls LoadComplete, the page waits for that task plus 500
 * ms, then calls the page's onLoadFinished script on the main thread with the longitude and
 * latitude. A loading indicator is shown on binding and is hidden 3 seconds after the script's
 * OnComplete callback, or as soon as HasData becomes false.
 */
using PostOp.Shared.ViewModels.Doctors;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using XLabs.Forms.Controls;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    public partial class GpsLocationPage : BaseView
    {
        /// <summary>
        /// Shared by the LoadFinished handler, which cancels it, and the polling loop in
        /// OnAppearing, which stops once it is cancelled.
        /// </summary>
        CancellationTokenSource tokenSource = new CancellationTokenSource();

        /// <summary>
        /// Set on first appearance; OnLoadComplete waits on it so the script is not called before
        /// the HTML has loaded.
        /// </summary>
        Task webViewLoadContentTask;

        public GpsLocationPage()
        {
            InitializeComponent();
            this.BindingContextChanged += PersonalStatisticPage_BindingContextChanged;

            this.hybridWebView.LoadFinished += (s, e) =>
            {
                this.tokenSource.Cancel();
            };

            this.hybridWebView.RegisterCallback("OnComplete", t =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // The indicator stays up 3 more seconds after the script reports completion.
                    await Task.Delay(3000);
                    (this.BindingContext as GpsLocationViewModel).DialogService.HideLoading();
                });
            });
        }

        void PersonalStatisticPage_BindingContextChanged(object sender, EventArgs e)
        {
            if (this.BindingContext != null && this.BindingContext is GpsLocationViewModel)
            {
                var viewModel = this.BindingContext as GpsLocationViewModel;
                // The view model calls this delegate once its data is ready, which starts the
                // wait-then-send sequence.
                viewModel.LoadComplete = OnLoadComplete;

                viewModel.PropertyChanged += vm_PropertyChanged;

                Device.BeginInvokeOnMainThread(() =>
                {
                    (this.BindingContext as GpsLocationViewModel).DialogService.ShowLoading();
                });
            }
        }

        void vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "HasData")
            {
                var vm = this.BindingContext as GpsLocationViewModel;
                // The indicator is hidden only when HasData becomes false; a true value leaves it
                // for the OnComplete callback.
                if (!vm.HasData)
                {
                    (this.BindingContext as GpsLocationViewModel).DialogService.HideLoading();
                }
            }
        }

        async void OnLoadComplete()
        {
            if (this.BindingContext is GpsLocationViewModel)
            {
                // The waiting runs off the UI thread. If the token was cancelled before the load
                // task started, Wait throws, and the empty catch also skips the 500 ms delay.
                // setData still runs either way, because ContinueWith fires whatever the outcome.
                await Task.Run(() =>
                {
                    try
                    {
                        if (this.webViewLoadContentTask != null)
                        {
                            this.webViewLoadContentTask.Wait();
                        }

                        Task.Delay(500).Wait();
                    }
                    catch
                    {
                    }
                }).ContinueWith(t => this.setData());
            }
        }

        void setData()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                var viewModel = this.BindingContext as GpsLocationViewModel;
                // Longitude is passed before latitude, matching the order the script function
                // expects its two arguments.
                this.hybridWebView.CallJsFunction("onLoadFinished", viewModel.Longitude, viewModel.Latitude);
            });
        }

        /// <summary>
        /// Makes sure the HTML is loaded and the load wait is started only on the first appearance.
        /// </summary>
        private bool firstAppearing = true;
        protected override void OnAppearing()
        {
            if (this.firstAppearing)
            {
                this.hybridWebView.LoadFromContent("Html/GpsLocation.html");

                this.webViewLoadContentTask = Task.Run(async () =>
                {
                    int ticks = 0;
                    // The loop polls every 50 ms for at most 10 * 1000 ms, which is about 200
                    // passes or 10 seconds, unless LoadFinished cancels it first.
                    while (ticks < 10 * 1000 && !this.tokenSource.IsCancellationRequested)
                    {
                        await Task.Delay(50);
                        ticks += 50;
                    }
                }, this.tokenSource.Token);

                this.firstAppearing = false;
            }

            base.OnAppearing();
        }
    }
}
