/*
 * Code-behind for a survey page. It builds a custom navigation bar title bound to
 * Content.TitleDisplay and a "完成" label whose tap runs SaveCommand. That label is shown only while
 * the bound FeedbackSurveyViewModel reports IsAllAnswered. Saving and going back are driven by the
 * view model calling SaveCallback or BackCallback, which the page sets to show its confirm or back
 * popup through the resolved IMaskService, and the confirm popup's buttons hide the mask again.
 * Both popups share the page's binding context, so they are rebound whenever it changes.
 */
using Xamarin.Forms;
using Mirolor.XForms.Services;
using Mirolor.XCore;
using PostOp.Shared.ViewModels.Patients;
using Mirolor.XForms.Views;
using PostOp.Core;

namespace PostOp.Patient.Views
{
    public partial class FeedbackSurveyPage : BaseView
    {
        /// <summary>
        /// Built once in the constructor and reused: it is put into or left out of the right-hand
        /// navigation items rather than being recreated.
        /// </summary>
        Label finishBtn;
        FeedbackSurveyConfirmView popupView;
        BackConfirmPopUpView backPopupView;
        public FeedbackSurveyPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
            // Every edit in the editor reports an answer to the view model so it can re-evaluate
            // IsAllAnswered; nothing happens until a FeedbackSurveyViewModel is bound.
            Editor.TextChanged += (s, e) =>
            {
                var vm = this.BindingContext as FeedbackSurveyViewModel;
                if ( vm != null)
                {
                    vm.AnsweredCommand.Execute(null);
                }
            };

            // The custom back button does not pop the page itself; it hands control to
            // BackCommand, which can lead to BackCallback and the back popup.
            this.NavigationBar.BackButtonClicked = () =>
            {
                var vm = this.BindingContext as FeedbackSurveyViewModel;
                if (vm != null && vm.BackCommand != null)
                    vm.BackCommand.Execute(null);
            };
            // The width is 100 units less than the main page width, read once at construction, so
            // later size changes are not followed.
            var LabelTitle = new Label
            {
                BackgroundColor = Color.Transparent,
                TextColor = Color.FromHex("333333"),
                FontSize = 20,
                LineBreakMode = LineBreakMode.TailTruncation,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                WidthRequest = Application.Current.MainPage.Width - 100,
                HeightRequest = 44
            };
            LabelTitle.SetBinding(Label.TextProperty, "Content.TitleDisplay");
            this.NavigationBar.TitleView = LabelTitle;
            finishBtn = new Label
            {
                Text = "完成",
                FontSize = 18,
                TextColor = AppColors.PatientMainColor,
                WidthRequest = 45,
                HeightRequest = 44,
                BackgroundColor = Color.Transparent,
                XAlign = TextAlignment.End,
                YAlign = TextAlignment.Center,
            };
            var tapGestureRecognizer = new TapGestureRecognizer();
            // No binding source is given here, so SaveCommand is resolved against whatever binding
            // context reaches this recognizer.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "SaveCommand");
            finishBtn.GestureRecognizers.Add(tapGestureRecognizer);
            this.NavigationBar.TintColor = Color.FromHex("333333");
            // Passing true selects this page's variant of the shared confirm view;
            // FollowupItemDetailPage passes false.
            popupView = new FeedbackSurveyConfirmView(true);
            popupView.OKButton.Clicked += (sender, e) =>
            {
                var mask = ObjectContainer.Resolve<IMaskService>();
                mask.Hide();
            };
            popupView.AdditionalButton.Clicked += (sender, e) =>
            {
                var mask = ObjectContainer.Resolve<IMaskService>();
                mask.Hide();
            };
            backPopupView = new BackConfirmPopUpView();
        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // The chained assignment gives both popups the page's new binding context so their
            // bindings resolve against the same view model.
            popupView.BindingContext = backPopupView.BindingContext = this.BindingContext;
            var vm = this.BindingContext as FeedbackSurveyViewModel;
            if (vm != null)
            {
                vm.PropertyChanged += (sender, e) =>
                {
                    // Only IsAllAnswered changes are handled; a fresh collection is assigned each
                    // time instead of the existing one being changed.
                    if (e.PropertyName == "IsAllAnswered")
                    {
                        if (vm.IsAllAnswered == true)
                        {                            
                            this.NavigationBar.RightButtonItems = new System.Collections.ObjectModel.ObservableCollection<View>() { finishBtn };
                        }
                        else
                        {
                            this.NavigationBar.RightButtonItems = new System.Collections.ObjectModel.ObservableCollection<View>();
                        }
                    }
                };
                // Invoked by the view model after saving; the confirm popup stays over ParentView
                // until one of its two buttons hides the mask.
                vm.SaveCallback = () =>
                {
                    var mask = ObjectContainer.Resolve<IMaskService>();
                    mask.Show(popupView, this.ParentView, 0);
                };
                vm.BackCallback = () => {
                    var mask = ObjectContainer.Resolve<IMaskService>();
                    mask.Show(backPopupView, this.ParentView, 0);
                };
            }
        }
    }
}
