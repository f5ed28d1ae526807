/*
 * Loads the stored chat history into chatListView once, on the first appearance that finds a
 * session id, using services resolved from ObjectContainer.
 */
using Mirolor.XCore;
using Mirolor.XCore.Services;
using Mirolor.XForms.Views;
using PostOp.Shared.Services;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// The chat with the support: shows the conversation's stored messages when it first appears.
    /// </summary>
    public partial class SupportChatPage : BaseView
    {
        /// <summary>
        /// Guards against reloading the history on later appearances.
        /// </summary>
        bool loaded;

        public SupportChatPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Without a SessionId, loaded stays false, so the next appearance tries again.
            if (loaded || string.IsNullOrEmpty(chatListView.SessionId))
                return;
            loaded = true;
            var user = ObjectContainer.Resolve<IContextService>().CurrentUser;
            chatListView.Messages = ObjectContainer.Resolve<IIMService>().GetMessages((int)user.Id, chatListView.SessionId, 0, 20);
            chatListView.LoadData();
        }
    }
}
