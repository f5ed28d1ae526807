using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// The patient's chat with the support (客服), opened from the chat settings with the support
    /// conversation: the chat's session is the conversation's id, and the patient sends as the
    /// current IM account.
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
                SessionId = SupportInfo.SupportId.ToString();
            }
            SenderVoipId = ContextService.SenderVoipId;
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
        /// The support conversation's id, the chat's session.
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
