using System.Collections.Generic;
using Mirolor.XCore;
using Mirolor.XCore.IM.Models;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// The patient's chat with the support (客服), opened from the chat settings with the support
    /// conversation: the chat view's "support" session, whose messages go to the conversation's id
    /// (CustomerId), and the patient sends as the current IM account.
    /// </summary>
    public class SupportChatViewModel : BaseViewModel
    {
        IContextService contextService;
        protected virtual IContextService ContextService
        {
            get
            {
                return contextService ?? (contextService = ObjectContainer.Resolve<IContextService>());
            }
        }

        public SupportChatViewModel()
        {
            Title = "客服";
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            SupportInfo = arg as SupportInfo;
            if (SupportInfo != null)
            {
                SessionId = "support";
                CustomerId = SupportInfo.SupportId.ToString();
            }
            SenderVoipId = ContextService.SenderVoipId;
            // The patient, as the chat view names the messages sent.
            var user = ContextService.CurrentUser;
            Members = new List<ChatMember> { new ChatMember { VoipAccount = SenderVoipId, Name = user.Name, Photo = user.Photo, UserType = (int)UserType.Patient } };
        }

        List<ChatMember> members;
        public List<ChatMember> Members
        {
            get { return members; }
            set
            {
                if (members == value)
                    return;
                members = value;
                OnPropertyChanged("Members");
            }
        }

        SupportInfo supportInfo;
        public SupportInfo SupportInfo
        {
            get { return supportInfo; }
            set
            {
                if (supportInfo == value)
                    return;
                supportInfo = value;
                OnPropertyChanged("SupportInfo");
            }
        }

        string sessionId;
        /// <summary>
        /// The chat view's support session, where the support's messages are kept.
        /// </summary>
        public string SessionId
        {
            get { return sessionId; }
            set
            {
                if (sessionId == value)
                    return;
                sessionId = value;
                OnPropertyChanged("SessionId");
            }
        }

        string customerId;
        /// <summary>
        /// The support conversation's id, the IM account the chat's messages go to.
        /// </summary>
        public string CustomerId
        {
            get { return customerId; }
            set
            {
                if (customerId == value)
                    return;
                customerId = value;
                OnPropertyChanged("CustomerId");
            }
        }

        string senderVoipId;
        public string SenderVoipId
        {
            get { return senderVoipId; }
            set
            {
                if (senderVoipId == value)
                    return;
                senderVoipId = value;
                OnPropertyChanged("SenderVoipId");
            }
        }
    }
}
