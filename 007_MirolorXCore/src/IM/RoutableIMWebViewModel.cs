/*
 * Lets a routable web view model finish with an IM message that is sent out when the page is
 * popped. Executing IMMessageCommand stores its parameter as FinishedMessage. OnPoped then sends
 * that message through MessagingService under the key IMApplication, before the base pop logic
 * runs.
 */
using Mirolor.XCore;
using Mirolor.XCore.IM.Models;
using Mirolor.XCore.Mvvm;
using System.Diagnostics;
using System.Windows.Input;

namespace Mirolor.XCore.IM
{
    public class RoutableIMWebViewModel : RoutableWebViewModel, IIMDrivableViewModel
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Message _finishedMessage;
        private ICommand imMessageCommand;

        public RoutableIMWebViewModel()
        {

        }

        public Message FinishedMessage
        {
            get
            {
                return _finishedMessage;
            }
            private set
            {
                // Reference comparison skips the change notification when the same message is set
                // again.
                if (_finishedMessage == value)
                {
                    return;
                }

                _finishedMessage = value;
                this.OnPropertyChanged("FinishedMessage");
            }
        }

        public override void OnPoped()
        {
            if (this.FinishedMessage != null)
            {
                MessagingService.Send<IMMessage, Message>(IMMessage.Instance, "IMApplication", this.FinishedMessage);
            }

            base.OnPoped();
        }

        public ICommand IMMessageCommand
        {
            get
            {
                if (imMessageCommand == null)
                {
                    imMessageCommand = new Mvvm.BaseViewModel.Command((msg) =>
                    {
                        // A parameter that is not a Message becomes null, which clears any earlier
                        // message.
                        this.FinishedMessage = msg as Message;
                    }, 1000);
                }

                return imMessageCommand;
            }
        }
    }
}
