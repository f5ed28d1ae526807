/*
 * When the view model is popped, sends its finished message, if any, under "IMApplication" before
 * the base pop handling runs.
 */
using Mirolor.XCore.IM;
using Mirolor.XCore.IM.Models;
namespace Mirolor.XCore.Mvvm
{
    public abstract class IMDrivableBaseViewModel : RoutableBaseViewModel, IIMDrivableViewModel
    {
        /// <summary>
        /// Returning null means popping sends nothing.
        /// </summary>
        public abstract Message FinishedMessage { get;}
        
        public override void OnPoped()
        {
            if (FinishedMessage != null)
            {
                MessagingService.Send(IMMessage.Instance, "IMApplication", FinishedMessage);
            }
            base.OnPoped();
        }
    }
}
