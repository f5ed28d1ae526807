/*
 * Code-behind for the add-doctor form: both date pickers are limited to the range from this month
 * and day in 1995 through today, and a Send label placed in the navigation bar's right slot runs
 * the view model's SendCommand when tapped.
 */
using PostOp.Shared.ViewModels.Patients;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Views;
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using XLabs;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// Page to which is xaml based
    /// </summary>

    public partial class AddDoctorPage : BaseView
    {

        public AddDoctorPage()
        {

            this.EnableFirstLoadingAnimation = false;
            InitializeComponent();
            OperationDateName.MaximumDate = DateTime.Today;
            // AddYears(1995 - current year) lands on today's month and day in 1995; on 29 February
            // it gives 28 February, since 1995 is not a leap year.
            OperationDateName.MinimumDate = DateTime.Today.AddYears(1995 - DateTime.Today.Year);

            DischargeDateName.MaximumDate = DateTime.Today;
            DischargeDateName.MinimumDate = DateTime.Today.AddYears(1995 - DateTime.Today.Year);

            #region 导航右按钮
            var labelSend = new Label
            {
                TextColor = Color.FromHex("#e9536c"),
                Text = "发送",
                FontSize = 15,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 70,
                LineBreakMode = LineBreakMode.TailTruncation,
                XAlign = TextAlignment.End
            };
            var newSendLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    labelSend
                }
            };
            var tapSend = new TapGestureRecognizer();
            // BindingContext is cast when the label is tapped, not when the page is built, so by
            // then it must be an AddDoctorViewModel; the command runs with a null parameter and
            // CanExecute is not checked here.
            tapSend.Tapped += (s, e) =>
            {
                var vModel = (AddDoctorViewModel)BindingContext;
                vModel.SendCommand.Execute(null);
            };
            newSendLayout.GestureRecognizers.Add(tapSend);
            var RightButtonItems = new ObservableCollection<View>();
            RightButtonItems.Add(newSendLayout);
           
            // Assigning a new collection replaces any right-side items the bar already had.
            this.NavigationBar.RightButtonItems = RightButtonItems;
            #endregion
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
        }
    }
}
