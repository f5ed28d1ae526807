/*
 * Shows a doctor's detail page that combines a hybrid web view for charts, a 2×7 grid of clinic
 * slots and two overlays, a QR-code card and a pennant-sending form, shown through the shared mask
 * service. On first appearance the page loads a local HTML chart page and starts a polling task
 * that ends when the web view reports it has loaded or after about ten seconds. When the view
 * model signals that loading is complete, the page waits for that task, pauses briefly, then
 * pushes the bar and pie chart data into the page's JavaScript on the main thread. Property
 * changes on the view model rebuild the toolbar and the clinic grid and hook the doctor's photo
 * changes. Overlay layouts are built on first use, cached in fields, and rebuilt only when showing
 * them throws.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.ComponentModel;
using Xamarin.Forms;
using PostOp.Shared.ViewModels;
using PostOp.Shared.ViewModels.Patients;
using PostOp.Shared.Models;
using XLabs.Platform.Device;
using XLabs.Enums;
using PostOp.Core;
using PostOp.Core.Services;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore;
using Mirolor.XForms;
using Mirolor.XForms.Views;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Services;

namespace PostOp.Patient.Views
{
    public partial class DoctorDetailPage : BaseView
    {
        /// <summary>
        /// Polling step in milliseconds for the web view readiness wait; with MaxDelay the loop
        /// runs at most 10000 / 50 = 200 times before giving up.
        /// </summary>
        private const int RetryDelay = 50;
        private const int MaxDelay = 10000;

        /// <summary>
        /// Set once in OnAppearing; OnLoadComplete awaits it so chart data is not pushed before the
        /// HTML page has loaded or the wait has timed out.
        /// </summary>
        Task webViewLoadContentTask;
        bool firstAppearing = true;
        /// <summary>
        /// Cancelled by the web view's LoadFinished event, which is what ends the polling loop
        /// early.
        /// </summary>
        CancellationTokenSource tokenSource = new CancellationTokenSource();
        private RelativeLayout qrCodeBackgroundLayout;
        private RelativeLayout bannerLayout;
        private BannerSendingViewModel bannerSendingViewModel;
        /// <summary>
        /// Image height for the banner overlay, fixed at 60% of the first nonzero parent height
        /// measured and then kept, so the image does not resize when the parent later shrinks.
        /// </summary>
        private double GlobalHeight { get; set; }
        public double GlobalWidth { get; set; }
        /// <summary>
        /// Last parent height seen by the banner image's Y constraint; a drop below it moves the
        /// image up by 75.
        /// </summary>
        public double GlobalHeightTmp { get; set; }
        public DoctorDetailPage()
        {
            InitializeComponent();

            

            BindingContextChanged += PersonalStatisticPage_BindingContextChanged;

            // Loading the HTML page ends the readiness wait by cancelling the shared token.
            hybridWebView.LoadFinished += (s, e) =>
            {
                tokenSource.Cancel();
            };

            // Fills rows 1 to 2 and columns 1 to 7 of the grid with plain gray cells until the
            // view model supplies clinic data.
            for (int i = 1; i <= 2; i++)
            {
                for (int j = 1; j <= 7; j++)
                {
                    MenZTime.Children.Add(new Label { BackgroundColor = Color.FromHex("#f2f2f2") }, j, i);
                }
            }

            // Tapping the QR code opens the doctor's card as an overlay.
            qrCodeView.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    ShowQrCodeView();
                })
            });

            SendBanner.Clicked += (s, e) => 
                {
                    if ((this.BindingContext != null) && (this.BindingContext is DoctorDetailViewModel))
                    {
                        PostOp.Shared.ViewModels.Patients.DoctorDetailViewModel vm = (DoctorDetailViewModel)this.BindingContext;
                        // IsSendFlag is set after a successful send, so a second tap shows an
                        // error message for 3 instead of reopening the form.
                        if (vm.IsSendFlag)
                        {
                            Mirolor.XCore.Services.IDialogService messageService = Mirolor.XCore.ObjectContainer.Resolve<Mirolor.XCore.Services.IDialogService>();
                            messageService.ShowError("已经送过锦旗",3);
                        }
                        else
                        {
                            ShowBannerView(vm.Doctor);
                        }
                    }
                
                };
        }

        /// <summary>
        /// Each new DoctorDetailViewModel gets this page's load-complete callback and
        /// property-change handler.
        /// </summary>
        private void PersonalStatisticPage_BindingContextChanged(object sender, EventArgs e)
        {
            if ((this.BindingContext != null) && (this.BindingContext is DoctorDetailViewModel))
            {
                DoctorDetailViewModel vm = (DoctorDetailViewModel)this.BindingContext;
                vm.LoadComplete = OnLoadComplete;
                vm.PropertyChanged += vm_PropertyChanged;
            }
        }


        protected override void OnAppearing()
        {
            // The HTML page and its readiness wait are started only on the first appearance; later
            // appearances reuse the loaded page.
            if (firstAppearing)
            {
                hybridWebView.LoadFromContent("Html/PersonalChartPage.html");
                webViewLoadContentTask = Task.Run(async () =>
                {
                    int tmpCounter = 0;
                    // Polls every RetryDelay ms until LoadFinished cancels the token; after
                    // MaxDelay ms of waiting it returns anyway, so awaiting callers are never held
                    // longer than about ten seconds.
                    while (!tokenSource.IsCancellationRequested)
                    {
                        await Task.Delay(RetryDelay);

                        tmpCounter += RetryDelay;
                        if (tmpCounter >= MaxDelay)
                        {
                            return;
                        }
                    }
                }, tokenSource.Token);

                firstAppearing = false;
            }
            else
            {
                // 本页面不需要在启动后自动刷新
            }

            base.OnAppearing();

        }

        /// <summary>
        /// 加载完成要做的工作（主要是刷新数据）
        /// </summary>
        private void OnLoadComplete()
        {
            // Invoked by the view model when its data has loaded; the work runs on a background
            // task so the wait does not block the caller.
            var viewModel = this.BindingContext as DoctorDetailViewModel;

            if (viewModel != null)
            {
                try
                {
                    Task.Run(async () =>
                    {

                        // Awaits the readiness wait, then 500 ms more, before calling setData; if
                        // the task was never started it goes straight to the delay.
                        if (webViewLoadContentTask != null)
                            await webViewLoadContentTask;
                        await Task.Delay(500);
                        setData();


                    });
                }
                catch { }
            }
        }

        /// <summary>
        /// 绑定数据图表数据
        /// </summary>
        private void setData()
        {
            // Called from a background task, so the web view call and the reads of the view model
            // are marshalled to the main thread.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                var viewModel = this.BindingContext as DoctorDetailViewModel;
                var data = new
                {
                    BarChartDataList = viewModel.BarChartDataList,
                    PieChartDataList = viewModel.PieChartDataList
                };
                // Passes the web view's current width and height along with both chart lists to
                // the page's onLoadFinished function.
                hybridWebView.CallJsFunction("onLoadFinished", hybridWebView.Width,hybridWebView.Height, data);
            });
        }

        /// <summary>
        /// 头像变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void doctor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if ((this.BindingContext == null) && (!(this.BindingContext is DoctorDetailViewModel)))
            {
                return;
            }

            var doctor = this.BindingContext as DoctorDetailViewModel;
            // When the doctor's photo changes, the photo image is switched to fill its bounds,
            // cropping as needed.
            if (e.PropertyName == "Photo")
            {
                DoctorPhoto.Aspect = Aspect.AspectFill;
            }
        }

        private void vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if ((this.BindingContext == null) && (!(this.BindingContext is DoctorDetailViewModel)))
            {
                return;
            }
            DoctorDetailViewModel vm = this.BindingContext as DoctorDetailViewModel;
            // On IsRelative the toolbar is cleared first, so toggling never stacks duplicate share
            // buttons; the share item is added back only while IsRelative is true.
            if (e.PropertyName == "IsRelative")
            {
                this.ToolbarItems.Clear();
                if (vm.IsRelative)
                {
                    var item = new ToolbarItem
                    {
                        Icon = "ic_share.png",
                        Command = vm.ShareCommand,
                        Order = ToolbarItemOrder.Primary,
                        Priority = 0,
                    };
                    this.ToolbarItems.Add(item);
                }
            }
            else if (e.PropertyName == "Doctor")
            {
                (this.BindingContext as DoctorDetailViewModel).Doctor.PropertyChanged += doctor_PropertyChanged;
            }

            if (e.PropertyName == "MenZData")
            {
                // Rebuilds the 2×7 clinic grid from MenZData, placing each label at column j and
                // row i.
                for (int i = 1; i <= 2; i++)
                {
                    for (int j = 1; j <= 7; j++)
                    {
                        var label = new Label
                        {
                            XAlign = TextAlignment.Center,
                            YAlign = TextAlignment.Center,
                            FontSize = 15,
                            TextColor = Color.White,
                            BackgroundColor = Color.FromHex("#f2f2f2")
                        };

                        // Row 1 takes odd numbers and row 2 even ones: for column 3, row 1 is
                        // 2·3−1 = 5 and row 2 is 6, so slots 1 to 14 map onto the grid column by
                        // column.
                        int seq = 0;
                        if (i == 1)
                        {
                            seq = (2 * j - 1);
                        }
                        else
                        {
                            seq = 2 * j;
                        }
                        // A slot listed in MenZData is shown with text on a green background; any
                        // other slot stays blank and gray.
                        if (vm.MenZData.Contains(seq))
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
        }

        private void ShowQrCodeView()
        {
            try
            {
                IMaskService maskService = ObjectContainer.Resolve<IMaskService>();
                // Returns while another overlay is open, so only one mask layout is shown at a
                // time.
                if (maskService.IsShow)
                {
                    return;
                }


                // The QR layout is built once, from the view model's DoctorCard at the time of the
                // first tap, and reused afterwards.
                if (qrCodeBackgroundLayout == null)
                {
                    DoctorDetailViewModel vm = this.BindingContext as DoctorDetailViewModel;
                    qrCodeBackgroundLayout = new PostOp.Core.Views.DoctorQrCodeView(vm.DoctorCard);
                    // Tapping anywhere on the QR overlay closes it.
                    qrCodeBackgroundLayout.GestureRecognizers.Add(new TapGestureRecognizer()
                    {
                        Command = new Command(() =>
                        {
                            if (maskService.IsShow)
                            {
                                maskService.Hide();
                            }
                        })
                    });
                }

                maskService.Show(qrCodeBackgroundLayout, null);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception = " + e.Message);
                qrCodeBackgroundLayout = null;
            }
        }

        private void ShowBannerView(Doctor doctor)
        {
            try
            {
                IMaskService maskService = ObjectContainer.Resolve<IMaskService>();
                if (maskService.IsShow)
                {
                    return;
                }


                // The view model must exist before CreateBannerView runs, because the send button
                // binds to its SendBannerCommand; the doctor given on the first call is the one
                // the cached form keeps.
                if (bannerLayout == null)
                {
                    bannerSendingViewModel = new BannerSendingViewModel();
                    bannerSendingViewModel.Init<Doctor>(doctor);
                    bannerSendingViewModel.PropertyChanged += bannerVm_PropertyChanged;
                    bannerLayout = CreateBannerView() ;
                    bannerLayout.BindingContext = bannerSendingViewModel;
                }

                maskService.Show(bannerLayout);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception = " + e.Message);
                // Clearing the cached form on failure lets the next tap build a fresh view model
                // and layout.
                if (bannerLayout != null)
                {
                    bannerLayout.BindingContext = null;
                    bannerLayout = null;
                }
            }
        }

        /// <summary>
        /// Reacts only when SendBannner turns true; it is reset to false right after, and if that
        /// reset raises another change the inner check ignores it.
        /// </summary>
        private void bannerVm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            BannerSendingViewModel vm = this.bannerSendingViewModel;
            if (e.PropertyName == "SendBannner")
            {
                if (vm.SendBannner)
                {
                    ShowSuccessView();
                    // The doctor now has this patient's pennant: 送锦旗 does not open the form again.
                    ((DoctorDetailViewModel)this.BindingContext).IsSendFlag = true;
                    vm.SendBannner = false;
                }
            }
        }

        /// <summary>
        /// Builds a new success overlay on each call: a half-transparent black backdrop with the
        /// success image across the full width and the top 60% of the height.
        /// </summary>
        private void ShowSuccessView()
        {
            IMaskService maskService = ObjectContainer.Resolve<IMaskService>();
            RelativeLayout layout = new RelativeLayout();
            layout.BackgroundColor = Color.Black.MultiplyAlpha(0.5);
            Image image = new Image() { Source = "banner_sucess.png" };
            layout.Children.Add(image, Constraint.Constant(0), Constraint.Constant(0), Constraint.RelativeToParent((p) => { return p.Width; })
                                    , Constraint.RelativeToParent((p) => { return p.Height * 0.6; }));


            var closeImage = new Image()
            {
                Source = "ic_close.png",
                Aspect = Aspect.Fill,
                BackgroundColor = Color.Transparent
            };

            // The 40×40 close button sits at 76% of the image's width and 20% of its height, over
            // the image's top-right area.
            layout.Children.Add(closeImage,
                Constraint.RelativeToView(image, (v, p) =>
                {
                    return p.Width * 0.76;
                }),
                Constraint.RelativeToView(image, (v, p) =>
                {
                    return p.Height * 0.2;
                }),
                Constraint.Constant(40),
                Constraint.Constant(40));

            var tgr = new TapGestureRecognizer();
            tgr.Tapped += (s, e) =>
            {
                maskService.Hide();
            };

            closeImage.GestureRecognizers.Add(tgr);

            // Hides the banner form still on screen before showing the success overlay in its
            // place.
            if (maskService.IsShow)
            {
                maskService.Hide();
            }
            maskService.Show(layout);
        }

        /// <summary>
        /// Builds the pennant form: a backdrop, the banner image, a message editor bound two-way to
        /// Message, a close button and a send button, all positioned relative to the banner image.
        /// </summary>
        private RelativeLayout CreateBannerView()
        {
            IMaskService maskService = ObjectContainer.Resolve<IMaskService>();
            RelativeLayout layout = new RelativeLayout();
            layout.BackgroundColor = Color.Black.MultiplyAlpha(0.5);
            Image image = new Image() { Source = "banner.png" };
            layout.Children.Add(image, Constraint.Constant(0), Constraint.RelativeToParent((p) => {
                 // When the parent has shrunk since the last layout, the image moves up by 75: a
                 // stored height of 800 followed by 500 gives −75, and the next pass at 500 gives
                 // 0 again.
                 if(GlobalHeightTmp > p.Height )
                 {
                     GlobalHeightTmp = p.Height;
                     return -75;
                 }
                 GlobalHeightTmp = p.Height;
                 return 0;
             }), Constraint.RelativeToParent((p) => {
                 // Width is taken from the first nonzero parent width and then kept, so later
                 // layout passes do not resize the image.
                 if (GlobalWidth == 0)
                 {
                     GlobalWidth = p.Width;
                 }
                 
                 return GlobalWidth;
             })
                                    , Constraint.RelativeToParent((p) => {
                                         if (GlobalHeight == 0)
                                        {
                                            GlobalHeight = p.Height * 0.6;
                                        }
                                        return GlobalHeight;
                                    
                                    }));

            var message = new ExtEditorWithMaxLength
            {
                BackgroundColor = Color.White,
                MaxLength = 50,
                HeightRequest = 100,
                Font = Font.SystemFontOfSize(14),
                Placeholder = "赞扬一下她吧",
                TextColor = Color.FromHex("#333333"),
                PlaceholderTextColor = Color.FromHex("#999999")
            };

            // Two-way binding writes the typed text into the banner view model's Message, which
            // the send command can read.
            message.SetBinding(ExtEditorWithMaxLength.TextProperty, "Message", BindingMode.TwoWay);

            layout.Children.Add(
                message,
                Constraint.RelativeToView(image, (v, p) =>
                {
                    // Places the editor a quarter of the image width plus 5 from the left and
                    // makes it half the width minus 10: for a 400-wide image it spans 105 to 295,
                    // centred on 200.
                    return p.Width / 2 - p.Width / 4 + 5;
                }),
                Constraint.RelativeToView(image, (v, p) =>
                {
                    // Adding the image's Y keeps the editor at half the image height even when the
                    // image is moved up by 75.
                    return p.Height * 0.5 + p.Y;
                }),
                Constraint.RelativeToView(image, (v, p) =>
                {
                    return p.Width / 2 - 10;
                }),
                Constraint.Constant(100));
            

            // Tapping the close button hides the form; the cached layout and its view model are
            // kept for the next open.
            var closeImage = new Image()
            {
                Source = "ic_close.png",
                Aspect = Aspect.Fill,
                BackgroundColor = Color.Transparent
            };

            var tgr = new TapGestureRecognizer();
            tgr.Tapped += (s, e) =>
            {
                maskService.Hide();
            };

            closeImage.GestureRecognizers.Add(tgr);

            layout.Children.Add(closeImage,
                Constraint.RelativeToView(image, (v, p) =>
                {
                    return p.Width * 0.76;
                }),
                Constraint.RelativeToView(image, (v, p) =>
                {
                    return p.Height * 0.2+p.Y;
                }),
                Constraint.Constant(40),
                Constraint.Constant(40));

            // The give-button image is 175 wide at half the width minus 87, roughly centred, and
            // sits 10 below the image's bottom edge.
            layout.Children.Add(new Image()
                {
                    Source = "btn_give.png"
                },
                Constraint.RelativeToView(image, (v, p) =>
                {
                    return p.Width / 2 - 87;
                }),
                Constraint.RelativeToView(image, (v, p) =>
                {
                    return p.Height + 10+p.Y;
                }),
                Constraint.Constant(175),
                Constraint.Constant(35)
                );

            // A transparent button covering the same 175×35 area is added after the image so it
            // lies on top and receives the taps that run SendBannerCommand.
            layout.Children.Add(new Button()
                {
                    BackgroundColor = Color.Transparent,
                    Command = bannerSendingViewModel.SendBannerCommand,
                },
                Constraint.RelativeToView(image, (v, p) =>
                {
                    return p.Width / 2 - 87;
                }),
                Constraint.RelativeToView(image, (v, p) =>
                {
                    return p.Height + 10+p.Y;
                }),
                Constraint.Constant(175),
                Constraint.Constant(35));
            return layout;
        }
    }
}
