/*
 * Shows a transparent overlay where the patient writes a short message of up to 50 characters into
 * an editor bound two-way to the view model's Message and sends it with a tap. Once the binding
 * context becomes a BannerSendingViewModel, the page subscribes to its changes and builds the
 * input layout into caseLayout. When the view model sets SendBannner to true, the page swaps the
 * content for a success banner and clears the flag. Banner, editor and icons are positioned with
 * RelativeLayout constraints relative to the banner image, so they move together.
 */
using Xamarin.Forms;
using Mirolor.XForms.Views;
using Mirolor.XForms.Controls;
using PostOp.Shared.ViewModels.Patients;

namespace PostOp.Patient.Views
{
    public partial class BannerSendingPage : BaseView
    {
        public BannerSendingPage()
        {
            // The first-load animation flag is set before InitializeComponent, so the base view
            // sees it before the page's content is built.
            this.EnableFirstLoadingAnimation = false;
            InitializeComponent();
            this.BackgroundColor = Color.Transparent;
            GlobalHeight = 0;
            GlobalWidth = 0;
            GlobalHeightTmp = 0;
        }

        /// <summary>
        /// Banner height latched on the first layout pass (60% of the parent height) and reused
        /// afterwards, so a later change in parent size does not resize the banner.
        /// </summary>
        double GlobalHeight { get; set; }

        public double GlobalWidth { get; set; }

        void InitLayout()
        {
            var root = new RelativeLayout();
            var pageView = new RelativeLayout();

            var bannerImg = new Image()
            {
                Source = "banner.png",
            };

            //大框背景
            pageView.Children.Add(bannerImg,
                xConstraint: Constraint.Constant(0),
                yConstraint: Constraint.RelativeToParent(p =>
                {
                    // Shifts the banner up by 75 when the parent has shrunk since the last pass,
                    // and back to 0 otherwise. Example: parent 600 then 400 gives -75 and stores
                    // 400; a following pass at 400 gives 0.
                    if (GlobalHeightTmp > p.Height)
                    {
                        GlobalHeightTmp = p.Height;
                        return -75;
                    }
                    GlobalHeightTmp = p.Height;
                    return 0;
                }),
                widthConstraint: Constraint.RelativeToParent(p =>
                {
                    // Zero means not yet captured. The first parent width seen is kept, so later
                    // width changes are ignored.
                    if (GlobalWidth == 0)
                    {
                        GlobalWidth = p.Width;
                    }
                    return GlobalWidth;
                }),
                heightConstraint: Constraint.RelativeToParent(p =>
                {
                    if (GlobalHeight == 0)
                    {
                        GlobalHeight = p.Height * 0.6;
                    }
                    return GlobalHeight;
                })
            );

            //编辑框
            var editorFeel = new ExtEditorWithMaxLength()
            {
                BackgroundColor = Color.White,
                MaxLength = 50,
                HeightRequest = 120,
                Font = Font.SystemFontOfSize(14),
                Placeholder = "赞扬一下她吧",
                TextColor = Color.FromHex("#333333"),
                PlaceholderTextColor = Color.FromHex("#999999")
            };
            editorFeel.SetBinding(ExtEditorWithMaxLength.TextProperty, "Message", BindingMode.TwoWay);
            // Centers the 180-wide editor horizontally (half the banner width minus 90) and starts
            // it at half the banner height. Adding p.Y makes it follow the banner's -75 shift.
            pageView.Children.Add(editorFeel,
                xConstraint: Constraint.RelativeToView(bannerImg, (v, p) => p.Width / 2 - 90),
                yConstraint: Constraint.RelativeToView(bannerImg, (v, p) => p.Height * 0.5 + p.Y),
                heightConstraint: Constraint.Constant(120),
                widthConstraint: Constraint.Constant(180)
            );

            var closeIcon = new Image()
            {
                Source = "ic_close.png",
                Aspect = Aspect.Fill,
                BackgroundColor = Color.Transparent
            };
            // The close tap casts the binding context at tap time. This page only builds layouts
            // after a BannerSendingViewModel has been bound.
            var closeRecog = new TapGestureRecognizer();
            closeRecog.Tapped += (s, e) =>
                {
                    (this.BindingContext as BannerSendingViewModel).CloseCommand.Execute(null);
                };
            closeIcon.GestureRecognizers.Add(closeRecog);
            pageView.Children.Add(closeIcon,
                  xConstraint: Constraint.RelativeToView(bannerImg, (v, p) => p.Width * 0.76),
                  yConstraint: Constraint.RelativeToView(bannerImg, (v, p) => p.Height * 0.2 + p.Y),
                  heightConstraint: Constraint.Constant(40),
                  widthConstraint: Constraint.Constant(40)
              );

            // The image only draws the send button artwork. The transparent Button placed over the
            // same 175x35 frame below it takes the taps.
            pageView.Children.Add(new Image()
            {
                Source = "btn_give.png",
            }, xConstraint: Constraint.RelativeToView(bannerImg, (v, p) => p.Width / 2 - 87),
                yConstraint: Constraint.RelativeToView(bannerImg, (v, p) => p.Height + 10 + p.Y),
                heightConstraint: Constraint.Constant(35),
                widthConstraint: Constraint.Constant(175)
            );

            // The command is read once, when the layout is built. Replacing SendBannerCommand on
            // the view model later does not update this button.
            pageView.Children.Add(new Button()
            {
                BackgroundColor = Color.Transparent,
                Command = (this.BindingContext as BannerSendingViewModel).SendBannerCommand,
            }, xConstraint: Constraint.RelativeToView(bannerImg, (v, p) => p.Width / 2 - 87),
                yConstraint: Constraint.RelativeToView(bannerImg, (v, p) => p.Height + 10 + p.Y),
                heightConstraint: Constraint.Constant(35),
                widthConstraint: Constraint.Constant(175)
            );

            // On iOS the whole page is pushed 40 units down from the top of root; other platforms
            // start at 0.
            var space = Device.OS == TargetPlatform.iOS ? 40 : 0;
            root.Children.Add(pageView,
                xConstraint: Constraint.Constant(0),
                yConstraint: Constraint.Constant(space),
                widthConstraint: Constraint.RelativeToParent(p => { return p.Width; }),
                heightConstraint: Constraint.RelativeToParent(p => { return p.Height; })
            );

            // Adds to caseLayout without clearing it, unlike CreateSuccess. ForceLayout then makes
            // the constraints above be evaluated against the current sizes.
            caseLayout.Children.Add(root);

            root.BackgroundColor = Color.Transparent;
            caseLayout.BackgroundColor = Color.Transparent;
            caseLayout.ForceLayout();
        }

        /// <summary>
        /// Builds the success banner: no editor or send button, just the image and a close icon.
        /// The banner is sized straight from the parent, with no latching or shift.
        /// </summary>
        void CreateSuccess()
        {
            var root = new RelativeLayout();
            root.BackgroundColor = Color.Transparent;
            var pageView = new RelativeLayout();

            var bannerImg = new Image()
            {
                Source = "banner_sucess.png",
            };

            //大框背景
            pageView.Children.Add(bannerImg,
                xConstraint: Constraint.Constant(0),
                yConstraint: Constraint.Constant(0),
                widthConstraint: Constraint.RelativeToParent(p => { return p.Width; }),
                heightConstraint: Constraint.RelativeToParent(p => { return p.Height * 0.6; })
            );

            var closeIcon = new Image()
            {
                Source = "ic_close.png",
                Aspect = Aspect.Fill,
                BackgroundColor = Color.Transparent
            };
            pageView.Children.Add(closeIcon,
                  xConstraint: Constraint.RelativeToView(bannerImg, (v, p) => p.Width * 0.76),
                  yConstraint: Constraint.RelativeToView(bannerImg, (v, p) => p.Height * 0.2),
                  heightConstraint: Constraint.Constant(40),
                  widthConstraint: Constraint.Constant(40)
              );
            var closeRecog = new TapGestureRecognizer();
            closeRecog.Tapped += (s, e) =>
            {
                (this.BindingContext as BannerSendingViewModel).CloseCommand.Execute(null);
            };
            closeIcon.GestureRecognizers.Add(closeRecog);
            root.Children.Add(pageView,
                xConstraint: Constraint.Constant(0),
                yConstraint: Constraint.Constant(0),
                widthConstraint: Constraint.RelativeToParent(p => { return p.Width; }),
                heightConstraint: Constraint.RelativeToParent(p => { return p.Height; })
            );



            // Clearing first removes the input layout, so only the success banner stays visible.
            caseLayout.Children.Clear();
            caseLayout.Children.Add(root);
            root.BackgroundColor = Color.Transparent;
            caseLayout.BackgroundColor = Color.Transparent;
            caseLayout.ForceLayout();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Bindings to other types, or clearing the context, leave the page unsubscribed and
            // empty.
            if (this.BindingContext == null || !(BindingContext is BannerSendingViewModel))
                return;
            var vm = this.BindingContext as BannerSendingViewModel;
            // The subscription is made before InitLayout, so a send that completes after the
            // layout is built is observed.
            vm.PropertyChanged += vm_PropertyChanged;
            InitLayout();
        }
        void vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.BindingContext == null || !(BindingContext is BannerSendingViewModel))
                return;
            var vm = this.BindingContext as BannerSendingViewModel;
            // The true check means the notification from resetting the flag to false below is
            // ignored, so the success layout is built only once per send.
            if (e.PropertyName == "SendBannner" && vm.SendBannner)
            {
                CreateSuccess();
                vm.SendBannner = false;
            }
        }

        /// <summary>
        /// Parent height from the previous Y-constraint pass. It is compared with the current
        /// height to detect the shrink that shifts the banner.
        /// </summary>
        public double GlobalHeightTmp { get; set; }
    }
}
