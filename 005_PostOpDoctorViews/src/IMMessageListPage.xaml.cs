/*
 * Connects a chat page to its IMMessageListViewModel each time the binding context changes. It
 * gives the view model a callback that clears chatListView and a callback that shows the
 * clear-records action sheet through the dialog service, then listens for the view model's
 * property changes. Once UserList fills, it loads the current user's messages for the list's
 * session from the IM service, broadcasts RefreshSession and then makes the list load them.
 */
using System.ComponentModel;
using Mirolor.XCore;
using Mirolor.XCore.IM;
using Mirolor.XCore.Services;
using Mirolor.XForms.Views;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The doctor's chat with a group: the chat list view shows the group's stored messages once
    /// its members are known; clearing the records asks first.
    /// </summary>
    public partial class IMMessageListPage : BaseView
    {
        IMMessageListViewModel viewModel;

        public IMMessageListPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Unsubscribe from the previous view model first, so an old context stops driving this
            // page and setting the same context again does not attach the handler twice.
            if (viewModel != null)
                viewModel.PropertyChanged -= ViewModelPropertyChanged;
            viewModel = BindingContext as IMMessageListViewModel;
            // A context of another type, or null, leaves the page unsubscribed and installs no
            // callbacks.
            if (viewModel == null)
                return;
            viewModel.ClearData = () => chatListView.ClearData();
            viewModel.ClearChatRecordsDelegate = config => ObjectContainer.Resolve<IDialogService>().ActionSheet(config);
            viewModel.PropertyChanged += ViewModelPropertyChanged;
        }

        void ViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts only to a UserList change that leaves a non-empty list. A null or empty list
            // loads nothing, and every qualifying change reloads the messages and broadcasts
            // again.
            if (e.PropertyName == "UserList" && viewModel.UserList != null && viewModel.UserList.Count > 0)
            {
                var userId = (int)ObjectContainer.Resolve<IContextService>().CurrentUser.Id;
                // Messages must be set before LoadData below. The fixed 0 and 20 are passed to
                // GetMessages unchanged.
                chatListView.Messages = ObjectContainer.Resolve<IIMService>().GetMessages(userId, chatListView.SessionId, 0, 20);
                ObjectContainer.Resolve<IMessagingService>().Send(IMMessage.Instance, "RefreshSession");
                chatListView.LoadData();
            }
        }
    }
}
