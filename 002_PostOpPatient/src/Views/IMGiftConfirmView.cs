using PostOp.Core;
using PostOp.Core.Converters;
using Xamarin.Forms;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// Confirms a gift sent in the chat: its picture and the points it cost. The page that shows
    /// it handles the two buttons (the left one: do not show this again).
    /// </summary>
    public class IMGiftConfirmView : ContentView
    {
        public IMGiftConfirmView(string photoUrl, int points)
        {
            BackgroundColor = Color.FromHex("7F000000");
            LeftButton = new Button { Text = "不再提示", TextColor = AppColors.TextLightColor, BackgroundColor = Color.White, HorizontalOptions = LayoutOptions.FillAndExpand };
            RightButton = new Button { Text = "知道了", TextColor = Color.White, BackgroundColor = AppColors.PatientMainColor, HorizontalOptions = LayoutOptions.FillAndExpand };
            Content = new StackLayout
            {
                Padding = 20,
                Spacing = 15,
                Margin = new Thickness(40, 0),
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    new Image { Source = (string)new PhotoSourceConverter().Convert(photoUrl, typeof(ImageSource), null, null), HeightRequest = 120 },
                    new Label { Text = "礼物已送出 " + points + " 积分", TextColor = AppColors.TextColor, HorizontalOptions = LayoutOptions.Center },
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { LeftButton, RightButton } }
                }
            };
        }

        public Button LeftButton { get; private set; }

        public Button RightButton { get; private set; }
    }
}
