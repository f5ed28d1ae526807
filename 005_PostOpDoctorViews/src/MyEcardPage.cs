/*
 * Code-behind for a doctor's e-card page. It loads a local HTML chart page into a hybrid web view,
 * passes chart data to it once both the view model and the page are ready, fills a two-row,
 * seven-column clinic schedule grid, and shows a QR code overlay. A 10-second polling task started
 * on first appearance is cancelled by the web view's LoadFinished event, and OnLoadComplete awaits
 * that task before it calls into JavaScript. The view model is wired up when the binding context
 * changes, through its LoadComplete callback and PropertyChanged events.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using PostOp.Core.Views;
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Services;
using Mirolor.XForms.Views;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;


namespace PostOp.Doctor.Views
{
    public partial class MyEcardPage : BaseView
    {
        /// <summary>
        /// Guards OnAppearing so the HTML page is loaded and the wait task is started only the
        /// first time the page appears.
        /// </summary>
        private bool firstAppearing = true;
		/// <summary>
		/// Shared between the LoadFinished handler, which cancels it, and the polling task, which
		/// checks it; cancellation means the web view has finished loading.
		/// </summary>
		private CancellationTokenSource tokenSource = new CancellationTokenSource();
        /// <summary>
        /// Set in OnAppearing and awaited in OnLoadComplete, so chart data is sent only after the
        /// page has loaded or the timeout has passed.
        /// </summary>
        private Task webViewLoadContentTask;
        /// <summary>
        /// Cached QR overlay, built on first use and reused for later taps.
        /// </summary>
        private RelativeLayout qrCodeBackgroundLayout;

        public MyEcardPage()
        {
            InitializeComponent();
			BindingContextChanged += PersonalStatisticPage_BindingContextChanged;
            hybridWebView.LoadFinished += (s, e) =>
            {
                // Ends the polling loop in the wait task, which releases OnLoadComplete to push
                // data.
                tokenSource.Cancel();
            };

            qrCodeView.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => 
                {
                    ShowQrCodeView();
                })
            });
            
        }

        protected override void OnAppearing()
        {
            if (firstAppearing)
            {
                hybridWebView.LoadFromContent("Html/PersonalChartPage.html");
                // Polls every 50 ms until LoadFinished cancels the token or 10000 ms have passed,
                // whichever comes first, so a web view that never reports loading still lets the
                // chart data be sent.
                webViewLoadContentTask = Task.Run(async () =>
                {
                    int ms = 0;
                    while (!tokenSource.IsCancellationRequested)
                    {
                        await Task.Delay(50);
                        ms += 50;
                        if (ms >= 10000)
                        {
                            break;
                        }
                    }
                }, tokenSource.Token);

                firstAppearing = false;
            }

            base.OnAppearing();
        }

        void PersonalStatisticPage_BindingContextChanged(object sender, EventArgs e)
        {
            if (BindingContext != null && BindingContext is ECardPreviewViewModel)
            {
                var vm = (ECardPreviewViewModel)BindingContext;
                // The view model calls this delegate when its data is ready, which starts the wait
                // for the web view.
                vm.LoadComplete = OnLoadComplete;
                vm.PropertyChanged += vm_PropertyChanged;
            }
        }

        void PersonalPage_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Photo")
            {
                avatar.Aspect = Aspect.AspectFill;
            }
        }

        void vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ECardPreviewViewModel vm = (ECardPreviewViewModel)BindingContext;
            if (e.PropertyName == "MenZData")
            {
                // Row i (1 or 2) and column j (1 to 7) map to slot number 2j-1 in row 1 and 2j in
                // row 2; for example, j=3 gives slot 5 in row 1 and slot 6 in row 2.
                for (int i = 1; i <= 2; i++)
                {
                    for (int j = 1; j <= 7; j++)
                    {
                        var label = new Label()
                        {
                            XAlign = TextAlignment.Center,
                            YAlign = TextAlignment.Center,
                            FontSize = 15,
                            TextColor = Color.White,
                            BackgroundColor = Color.FromHex("#f2f2f2"),
                        };
                        int index = 0;
                        if (i == 1)
                        {
                            index = 2 * j - 1;
                        }
                        else
                        {
                            index = 2 * j;
                        }

                        // Slots listed in MenZData get the marker text and the green background;
                        // all other cells stay blank on grey.
                        if (vm.MenZData.Contains(index))
                        {
                            label.Text = "门诊";
                            label.BackgroundColor = Color.FromHex("#14b79a");
                        }
                        else
                        {
                            label.Text = string.Empty;
                            label.BackgroundColor = Color.FromHex("#f2f2f2");
                        }
                        MenZTime.Children.Add(label, j, i);
                    }
                }
            }
            else if (e.PropertyName == "Doctor")
            {
                // Removing the handler before adding it keeps one subscription when the same
                // Doctor object is reported again.
                vm.Doctor.PropertyChanged -= PersonalPage_PropertyChanged;
                vm.Doctor.PropertyChanged += PersonalPage_PropertyChanged;
            }
            else if (e.PropertyName == "DoctorCard")
            {
                // ShowCode is a one-shot request: the overlay opens once and the flag is cleared,
                // so later DoctorCard changes don't reopen it.
                if (vm.ShowCode)
                {
                    this.ShowQrCodeView();
                    vm.ShowCode = false;
                }
            }
        }

        private async void OnLoadComplete()
        {
            var vm = BindingContext as ECardPreviewViewModel;
            if (vm != null)
            {
                //wait webview load complete.
                try
                {
                    // Awaits the web view wait task off the UI thread, then allows 500 ms more
                    // before the JavaScript call; if this wait throws, setData is skipped.
                    await Task.Run(async () => 
                    {
                        if(webViewLoadContentTask != null)
                            await webViewLoadContentTask;
                        await Task.Delay(500);
                    });
                    this.setData();
                }
                catch(Exception ex)
                {
                }
            }
        }

        void setData()
        {
            // Runs on the main thread because it reads view sizes and calls into the web view.
            Device.BeginInvokeOnMainThread(() => 
            {
                var vm = BindingContext as ECardPreviewViewModel;
                var data = new
                {
                    barChart = vm.BarChartDataList,
                    pieChart = vm.PieChartDataList,
                };
                // Calls the page's onLoadFinished function with the web view's current width and
                // height and an object holding the bar and pie chart lists.
                hybridWebView.CallJsFunction("onLoadFinished", hybridWebView.Width, hybridWebView.Height, data);

            });

        }

		private void ShowQrCodeView()
		{
			try{
                IMaskService maskService;
                maskService = ObjectContainer.Resolve<IMaskService>();
                // Does nothing if a mask is already showing, so repeated taps don't stack
                // overlays.
                if (maskService.IsShow)
                    return;

				if (qrCodeBackgroundLayout == null)
				{
					var vm = BindingContext as ECardPreviewViewModel;
					qrCodeBackgroundLayout = new DoctorQrCodeView(vm.DoctorCard);
					qrCodeBackgroundLayout.GestureRecognizers.Add(new TapGestureRecognizer
					{
						Command = new Command(() =>
							{
                                // Tapping the overlay hides the mask; this handler keeps the mask
                                // service resolved on the first call.
                                if(maskService.IsShow)
                                    maskService.Hide();
							})
					});
				}

                maskService.Show(qrCodeBackgroundLayout, null, 0);
			}catch(Exception ex){
                Console.WriteLine("Exception = " + ex.Message);
				// Drops the cached overlay so the next call builds a new one.
				qrCodeBackgroundLayout = null;
			}
		}
    }
}
