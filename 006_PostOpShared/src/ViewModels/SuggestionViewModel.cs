/*
 * A feedback page model: the user types text into Comments and runs SendComments to submit it. The
 * command rejects blank input with a toast. Otherwise it shows a loading indicator, sends the text
 * through the common service, toasts the service's reply, waits one second and pops the page. The
 * service comes from CService, which prefers an assigned instance and otherwise resolves one from
 * ObjectContainer.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;

namespace PostOp.Shared.ViewModels
{
    public class SuggestionViewModel : BaseViewModel
    {
        public SuggestionViewModel()
        {
            Title = "意见反馈";
        }

        #region 属性

        private string _comments;

        public string Comments
        {
            get { return _comments; }
            set
            {
                // The two-argument string.Equals compares ordinally, so any differing text, even
                // whitespace alone, raises a notification.
                if (string.Equals(_comments, value)) return;
                _comments = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region service

        private ICommonService cService;

        /// <summary>
        /// This returns the assigned field when it is set; otherwise it resolves from
        /// ObjectContainer on every read without storing the result. The setter is private and is
        /// not called here, so a derived class changes the service only by overriding this
        /// property.
        /// </summary>
        protected virtual ICommonService CService
        {
            get
            {
                if (cService != null)
                    return cService;
                return ObjectContainer.Resolve<ICommonService>();
            }
            private set
            {
                if (cService == value) return;
                cService = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region 命令

        private ICommand sendComments;

        public ICommand SendComments
        {
            get
            {
                // The command is created on first read and the same instance is returned
                // afterwards.
                return sendComments ??
                       (sendComments = new Command(async delegate (object obj)
                                                         {
                                                             // IsNullOrWhiteSpace alone already covers null and
                                                             // empty, so input such as "   " is rejected here
                                                             // before any service call.
                                                             if (string.IsNullOrEmpty(Comments) || string.IsNullOrWhiteSpace(Comments))
                                                             {
                                                                 DialogService.Toast("请先填写留言内容");
                                                                 return;
                                                             }

                                                             try
                                                             {
                                                                 DialogService.ShowLoading("正在发送");
                                                                 var result = await CService.AddUserFeedback(Comments);
                                                                 DialogService.HideLoading();
                                                                 DialogService.Toast(result);
                                                                 // The page stays on screen for one second after the
                                                                 // reply toast before it is popped.
                                                                 await Task.Delay(1000);
                                                                 await NavigationService.PopAsync();
                                                             }
                                                             catch (System.Exception e)
                                                             {
                                                                 // A failure while sending or navigating shows only
                                                                 // the exception message, and the page is not popped.
                                                                 DialogService.Toast(e.Message);
                                                             }
                                                         }, 1000));
            }
        }

        #endregion
    }
}
