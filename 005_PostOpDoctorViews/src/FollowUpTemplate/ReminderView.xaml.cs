using Xamarin.Forms;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Doctor.Views.FollowUpTemplate
{
    /// <summary>
    /// The reminders of an item or category: the standard ones and the edited one. Tapping opens
    /// the reminder editor on the same view model, and the reminder then counts as changed.
    /// </summary>
    public partial class ReminderView : ContentView
    {
        public ReminderView()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var viewModel = BindingContext as ReminderItemViewModel;
            IsVisible = viewModel != null;
            if (viewModel == null)
                return;
            viewModel.SelectReminderTypeCommand = new Command(async () =>
            {
                viewModel.HasReminderItem.IsReminderChanged = true;
                viewModel.SetOpTime();
                await Navigation.PushAsync(new SelectReminderTypePage { BindingContext = viewModel });
            });
        }
    }
}
