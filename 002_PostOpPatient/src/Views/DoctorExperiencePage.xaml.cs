/*
 * Loads an HTML chart page into a hybrid web view once, then sends the bound view model's bar and
 * pie chart data to it when the view model reports that loading is complete. A polling task
 * started on first appearance ends when the web view raises LoadFinished or after ten seconds. The
 * data push waits on that task first.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PostOp.Shared.ViewModels.Patient;
using PostOp.Shared.ViewModels.Patients;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Views;
using Xamarin.Forms;

namespace PostOp.Patient.Views {
    public partial class DoctorExperiencePage : BaseView {
        /// <summary>
        /// Polling task that OnLoadComplete awaits, so chart data is not sent before the page can
        /// take it.
        /// </summary>
        Task webViewLoadContentTask;

        public DoctorExperiencePage() {
            InitializeComponent();
            
            
            BindingContextChanged += PersonalStatisticPage_BindingContextChanged;
            // Cancelling the token is the only signal that ends the polling loop early.
            hybridWebView.LoadFinished += (s, e) => { tokenSource.Cancel(); };
        }
        bool firstAppearing = true;
        /// <summary>
        /// Cancelled by the LoadFinished handler and checked by the polling task.
        /// </summary>
        private CancellationTokenSource tokenSource = new CancellationTokenSource();

        protected override void OnAppearing() {
            // The page and the polling task are set up only once, and later appearances reuse the
            // loaded page.
            if (firstAppearing) {
                hybridWebView.LoadFromContent("Html/PersonalChartPage.html");
                webViewLoadContentTask = Task.Run(async () => {
                    int timeout = 0;
                    while (!tokenSource.IsCancellationRequested) {
                        await Task.Delay(50);
                        timeout += 50;
                        // The loop checks every 50 ms, so it gives up after 200 checks (10000 ms)
                        // if LoadFinished never fires.
                        if (timeout >= 10000) break;
                    }
                }, tokenSource.Token);
                this.firstAppearing = false;
            }
            base.OnAppearing();
        }

        void PersonalStatisticPage_BindingContextChanged(object sender, EventArgs e) {
            if (BindingContext != null && (BindingContext is DoctorExperienceViewModel)) {
                var vm = (DoctorExperienceViewModel) BindingContext;

                // The view model calls this delegate when its data is ready, which starts the push
                // to the web view.
                vm.LoadComplete = OnLoadComplete;
            }
        }

        async void OnLoadComplete() {
            try {
                var vm = BindingContext as DoctorExperienceViewModel;
                if (vm == null) return;
                try {
                    Task.Run(async () => {
                        if (webViewLoadContentTask != null) {
                            await webViewLoadContentTask;
                        }
                        await Task.Delay(500);
                        setData();
                    });
                }catch
                {
                    
                }
            }
            catch (Exception ex) {
        
            }
        }

        void setData() {
            var vm = BindingContext as DoctorExperienceViewModel;
            var jsObj = new {
                BarChartData = vm.BarChartDataList,
                PieChartData = vm.PieChartDataList
            };
            // Passes the web view's current width and height together with one object holding both
            // chart lists.
            hybridWebView.CallJsFunction("onLoadFinished", hybridWebView.Width, hybridWebView.Height, jsObj);
        }
    }
}
