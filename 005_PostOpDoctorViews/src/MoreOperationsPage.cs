/*
 * Builds a full-screen "more operations" menu for a doctor and turns taps into view-model
 * commands. InitLayout stacks a stretched background image, a centred title, a two-by-two grid of
 * image buttons and a round close button inside a RelativeLayout, all placed by constraints
 * computed from the parent's size. Each grid button passes its own caption text to ButtonTapped,
 * which runs MoreCommand. The close button runs NavigateToParentCommand. Both handlers act only
 * when the BindingContext is a MoreOperationsViewModel.
 */
using PostOp.Shared.ViewModels;
using Mirolor.XCore;
using XLabs.Forms.Controls;
using PostOp.Core;
using Xamarin.Forms;
using ImageButton = XLabs.Forms.Controls.ImageButton;

namespace PostOp.Doctor.Views
{
    public partial class MoreOperationsPage : Mirolor.XForms.Views.BaseView
    {
        public MoreOperationsPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Set after base.OnAppearing, so zero padding is the last value this override assigns
            // each time the page appears.
            Padding = new Xamarin.Forms.Thickness(0);
        }

        private void InitLayout()
        {
            var mainLayout = new StackLayout {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromHex("00000000"),
                Orientation = StackOrientation.Vertical,
            };
            var topLayout = new RelativeLayout {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            var bgImage = new Image {
                Source = "bj.png",
                Aspect = Aspect.Fill,
            };
            // The background is pinned at the origin and sized to the parent's full width and
            // height, so it always covers the whole RelativeLayout.
            topLayout.Children.Add(bgImage,
                Constraint.RelativeToParent((parent) => { return 0; }),
                Constraint.RelativeToParent((parent) => { return 0; }),
                Constraint.RelativeToParent((parent) => { return parent.Width; }),
                Constraint.RelativeToParent((parent) => { return parent.Height; })
            );

            var labelWidth = 120;
            var labelHeight = 30;
            var labelXRatio = 0.4;
            var imageSizeExt = ObjectContainer.Resolve<Mirolor.XPlatforms.Devices.IDeviceExtend>();
            // Buttons are sized to a fifth of the screen width; the width is truncated to int
            // before dividing, e.g. 362.5 dip gives 362 / 5 = 72. If no IDeviceExtend is resolved,
            // the image size becomes 0.
            var imageSize = (imageSizeExt != null ? (int)imageSizeExt.ScreenWidthDip : 0) / 5;
            // Adds 20 to leave room around the icon. With an image size of 72, the button is 92
            // wide and 92 tall, and imageButtonHeight becomes 112, which is the row pitch and
            // leaves a 20 gap between rows.
            var imageButtonWidth = imageSize + 20d;
            var imageButtonHeight = imageButtonWidth + 20;



            var label = new Label
            {
                Text = "更多操作",
                TextColor = AppColors.TextColor,
                FontSize = 24,
                WidthRequest = labelWidth,
                HeightRequest = 30,
                XAlign = TextAlignment.Center
            };
            // Centres the label horizontally. Its top sits 30 above the 40% line, so the 30-high
            // title ends exactly at that line.
            topLayout.Children.Add(label,
                Constraint.RelativeToParent((parent) => { return (parent.Width - labelWidth) / 2; }),
                Constraint.RelativeToParent((parent) => { return parent.Height * labelXRatio - 30; })
            );

            //Row 
            var imageButton = new ImageButton
            {
                WidthRequest = imageButtonWidth,
                HeightRequest = imageButtonWidth,
                Text = "打电话",
                FontSize = 18,
                TextColor = AppColors.TextColor,
                Source = "btn_ddh.png",
                ImageWidthRequest = imageSize,
                ImageHeightRequest = imageSize,
                BackgroundColor = Color.Transparent,
                Orientation = XLabs.Enums.ImageOrientation.ImageOnTop
            };
            // The sender is the button itself, so its caption text becomes the command parameter.
            // The view model therefore receives the visible caption string, not an id.
            imageButton.Clicked += (s, e) =>
            {
                ButtonTapped((s as ImageButton).Text);
            };
            // Left column x = W/3 - 2w/3. For W = 360 and w = 92 that is 120 - 61.3 = 58.7, so the
            // right edge lands at W/3 + w/3 = 150.7. The first row starts 30 below the title's
            // bottom.
            topLayout.Children.Add(imageButton,
                Constraint.RelativeToParent((parent) => { return parent.Width / 3 - imageButtonWidth * 2 / 3; }),
                Constraint.RelativeToParent((parent) => { return parent.Height * labelXRatio + labelHeight; })
            );

            imageButton = new ImageButton
            {
                WidthRequest = imageButtonWidth,
                HeightRequest = imageButtonWidth,
                Text = "设置分组",
                FontSize = 18,
                TextColor = AppColors.TextColor,
                Source = "btn_szfz.png",
                ImageWidthRequest = imageSize,
                ImageHeightRequest = imageSize,
                BackgroundColor = Color.Transparent,
                Orientation = XLabs.Enums.ImageOrientation.ImageOnTop
            };
            imageButton.Clicked += (s, e) =>
            {
                ButtonTapped((s as ImageButton).Text);
            };
            // Right column x = 2W/3 - w/3 mirrors the left column about the centre. For W = 360
            // and w = 92 this gives 209.3, so both gaps to the centre line are W/6 - w/3 = 29.3.
            topLayout.Children.Add(imageButton,
                Constraint.RelativeToParent((parent) => { return parent.Width * 2 / 3 - imageButtonWidth / 3; }),
                Constraint.RelativeToParent((parent) => { return parent.Height * labelXRatio + labelHeight; })
            );

            // Row
            imageButton = new ImageButton
            {
                WidthRequest = imageButtonWidth,
                HeightRequest = imageButtonWidth,
                Text = "终止随访",
                FontSize = 18,
                TextColor = AppColors.TextColor,
                Source = "btn_zzsf.png",
                ImageWidthRequest = imageSize,
                ImageHeightRequest = imageSize,
                BackgroundColor = Color.Transparent,
                Orientation = XLabs.Enums.ImageOrientation.ImageOnTop
            };
            imageButton.Clicked += (s, e) =>
            {
                ButtonTapped((s as ImageButton).Text);
            };
            // The second row is offset by one imageButtonHeight, which is the button height plus
            // 20.
            topLayout.Children.Add(imageButton,
                Constraint.RelativeToParent((parent) => { return parent.Width / 3 - imageButtonWidth * 2 / 3; }),
                Constraint.RelativeToParent((parent) => { return parent.Height * labelXRatio + labelHeight + imageButtonHeight; })
            );

            imageButton = new ImageButton
            {
                WidthRequest = imageButtonWidth,
                HeightRequest = imageButtonWidth,
                Text = "特别关注",
                FontSize = 18,
                TextColor = AppColors.TextColor,
                Source = "btn_tbgz.png",
                ImageWidthRequest = imageSize,
                ImageHeightRequest = imageSize,
                BackgroundColor = Color.Transparent,
                Orientation = XLabs.Enums.ImageOrientation.ImageOnTop
            };
            imageButton.Clicked += (s, e) =>
            {
                ButtonTapped((s as ImageButton).Text);
            };
            topLayout.Children.Add(imageButton,
                Constraint.RelativeToParent((parent) => { return parent.Width * 2 / 3 - imageButtonWidth / 3; }),
                Constraint.RelativeToParent((parent) => { return parent.Height * labelXRatio + labelHeight + imageButtonHeight; })
            );


            mainLayout.Children.Add(topLayout);

            // The close button uses a fixed 66 × 66 size with an image of the same size. It does
            // not follow the screen-width scaling used by the grid.
            imageButton = new ImageButton
            {
                WidthRequest = 66,
                HeightRequest = 66,
                TextColor = AppColors.TextColor,
                Source = "btn_x.png",
                ImageWidthRequest = 66,
                ImageHeightRequest = 66,
                BackgroundColor = Color.Transparent,
            };
            imageButton.Clicked += (s, e) =>
            {
                CancelButtonTapped();
            };

            // Centres the close button horizontally and aligns its bottom with the bottom edge of
            // topLayout.
            topLayout.Children.Add(imageButton,
                Constraint.RelativeToParent((parent) => { return (parent.Width - 66) / 2; }),
                Constraint.RelativeToParent((parent) => { return parent.Height - 66; })
            );

        }

        /// <summary>
        /// Runs MoreCommand with the tapped button's caption. Any other BindingContext type, or
        /// null, makes the tap a silent no-op.
        /// </summary>
        private void ButtonTapped(string p)
        {
            if (BindingContext == null || !(BindingContext is MoreOperationsViewModel))
                return;
            var vm = BindingContext as MoreOperationsViewModel;
            vm.MoreCommand.Execute(p);
        }
        /// <summary>
        /// Runs NavigateToParentCommand with a null parameter, under the same BindingContext guard
        /// as ButtonTapped.
        /// </summary>
        private void CancelButtonTapped()
        {
            if (BindingContext == null || !(BindingContext is MoreOperationsViewModel))
                return;
            var vm = BindingContext as MoreOperationsViewModel;
            vm.NavigateToParentCommand.Execute(null);
        }
    }
}
