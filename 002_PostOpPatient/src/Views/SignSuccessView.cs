/*
 * Builds the whole overlay in code when constructed: a half-transparent dark layer holding a
 * white, vertically centred card with three labels and two buttons. The two counts are only
 * formatted into label texts, and the two commands are attached to the buttons as given, so what
 * sharing and closing do, including removing the overlay, is left to the caller's commands.
 */
using System.Windows.Input;
using PostOp.Core;
using Xamarin.Forms;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// The overlay after the day's first check-in: the points gained today and tomorrow's, a
    /// share button and a close button.
    /// </summary>
    public class SignSuccessView : ContentView
    {
        public SignSuccessView(int dxwToday, int dxwTomorrow, ICommand shareCommand, ICommand closeCommand)
        {
            // Black at half alpha dims whatever lies behind the overlay.
            BackgroundColor = Color.FromRgba(0, 0, 0, 0.5);
            Content = new StackLayout
            {
                BackgroundColor = Color.White,
                Padding = new Thickness(20),
                Spacing = 12,
                Margin = new Thickness(30, 0),
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    new Label { Text = "报平安成功", FontSize = 20, TextColor = AppColors.PatientMainColor, HorizontalOptions = LayoutOptions.Center },
                    new Label { Text = string.Format("今天获得{0}颗定心丸", dxwToday), HorizontalOptions = LayoutOptions.Center },
                    new Label { Text = string.Format("明天报平安可获得{0}颗定心丸", dxwTomorrow), TextColor = AppColors.TextLightColor, HorizontalOptions = LayoutOptions.Center },
                    new Button { Text = "分享", Command = shareCommand, TextColor = AppColors.PatientMainColor },
                    new Button { Text = "关闭", Command = closeCommand }
                }
            };
        }
    }
}
