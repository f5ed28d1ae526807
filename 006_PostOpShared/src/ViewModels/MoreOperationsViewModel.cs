/*
 * Backs a modal menu of actions for one patient case. Init takes the case, decides from its
 * InstanceStatus whether stopping follow-up is allowed, and from that chooses the icon and text
 * color. It also chooses the follow label from IsFavorite. MoreCommand takes the tapped label
 * string, closes the modal and broadcasts a MoreMessage for the underlying page to act on.
 * NavigateToParentCommand only closes the modal. Init must run before MoreCommand, because
 * IsEnabled and TeamPatient are set only there.
 */
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using Mirolor.XCore.Mvvm;
using System;
using System.Windows.Input;

namespace PostOp.Shared.ViewModels
{
    public class MoreOperationsViewModel : BaseViewModel
    {
        private Case teamPatient;
        /// <summary>
        /// 病人
        /// </summary>
        public Case TeamPatient
        {
            get { return teamPatient; }
            set
            {
                // Setting the same value again raises no PropertyChanged.
                if (teamPatient == value) return;
                teamPatient = value;
                OnPropertyChanged("TeamPatient");
            }
        }

        /// <summary>
        /// 终止后续按钮是否可用
        /// </summary>
        private bool isEnabled;
        public bool IsEnabled
        {
            get
            {
                return isEnabled;
            }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                OnPropertyChanged("IsEnabled");
            }
        }

        /// <summary>
        /// 图片资源
        /// </summary>
        private string imageSource;
        public string ImageSource
        {
            get
            {
                return imageSource;
            }
            set
            {
                // The comparison ignores case. Setting "ABC" over "abc" keeps the old casing and
                // raises no notification. The same holds for TextColor and SpecialText.
                if (String.Equals(imageSource, value, StringComparison.OrdinalIgnoreCase)) return;
                imageSource = value;
                OnPropertyChanged("ImageSource");
            }
        }

        /// <summary>
        /// 文本颜色
        /// </summary>
        private string textColor;
        public string TextColor
        {
            get
            {
                return textColor;
            }
            set
            {
                if (String.Equals(textColor, value, StringComparison.OrdinalIgnoreCase)) return;
                textColor = value;
                OnPropertyChanged("TextColor");
            }
        }

        /// <summary>
        /// 特殊文本
        /// </summary>
        private string specialText;
        public string SpecialText
        {
            get
            {
                return specialText;
            }
            set
            {
                if (String.Equals(specialText, value, StringComparison.OrdinalIgnoreCase)) return;
                specialText = value;
                OnPropertyChanged("SpecialText");
            }
        }

        public MoreOperationsViewModel() : base()
        { }

        public override void Init<TArg>(TArg arg)
        {
            base.Init<TArg>(arg);
            // Init needs a Case. Any other argument makes TeamPatient null, and reading its status
            // below then throws. IsEnabled is true for NoDrafted, Drafted, Released and Started,
            // and false for every other status.
            TeamPatient = arg as Case;
            //终止后续功能可用状态
            IsEnabled = TeamPatient.InstanceStatus == FollowupStatus.NoDrafted ||
                        TeamPatient.InstanceStatus == FollowupStatus.Drafted ||
                        TeamPatient.InstanceStatus == FollowupStatus.Released ||
                        TeamPatient.InstanceStatus == FollowupStatus.Started ? true : false;
            // Example: a Started case gives "btn_zzsf.png" with color "333333". Any status outside
            // the four gives "btn_stop.png" with "999999".
            ImageSource = IsEnabled ? "btn_zzsf.png" : "btn_stop.png";
            // The colors are six-digit hex strings with no leading '#'.
            TextColor = IsEnabled ? "333333" : "999999";
            //特殊文本
            SpecialText = TeamPatient.IsFavorite ? "取消关注" : "特别关注";
        }

        #region 命令
        ICommand navigateToParentCommand;
        public ICommand NavigateToParentCommand
        {
            get
            {
                // The command is created once and cached, like MoreCommand below.
                if (navigateToParentCommand == null)
                    navigateToParentCommand = new BaseViewModel.Command(() =>
                   {
                       NavigationService.PopModalAsync(true);
                   });
                return navigateToParentCommand;
            }
        }

        ICommand moreCommand;
        public ICommand MoreCommand
        {
            get
            {
                // The parameter is the tapped item's label. Any exception from closing the modal
                // or sending is swallowed, so the caller sees no error.
                if (moreCommand == null)
                    moreCommand = new BaseViewModel.Command(async obj =>
                      {
                          try
                          {
                              // A non-string or empty parameter returns before anything closes.
                              // Any other non-empty label that matches no branch below still
                              // closes the menu but sends nothing.
                              if (!(obj is string) || string.IsNullOrEmpty(obj as string)) return;
                              // If stopping follow-up is disabled, tapping that item leaves the
                              // menu open and sends no message. Only the 特别关注 branch attaches
                              // TeamPatient to its message; the others carry no payload.
                              var item = obj as string;
                              // The menu closes first, so the screen an action opens comes on top.
                              if (item != "终止随访" || IsEnabled)
                                  await NavigationService.PopModalAsync();
                              //绑定MessagingService发送一个更多界面的消息
                              if (item == "拨打电话")
                                  MessagingService.Send(MoreMessage.Instance, MoreMessage.PhoneCall);
                              //设置随访分组
                              else if (item == "设置分组")
                                  MessagingService.Send(MoreMessage.Instance, MoreMessage.PatientGroupSelected);
                              //终止随访
                              else if (item == "终止随访")
                              {
                                  if (IsEnabled)//终止后续功能可用时，才能点击
                                      MessagingService.Send(MoreMessage.Instance, MoreMessage.PatientStopFollowup);
                              }
                              else if (item == "特别关注")
                                  MessagingService.Send(MoreMessage.Instance, MoreMessage.PatientSpecialFollow, TeamPatient);
                          }
                          catch { }
                      }, 1000);
                return moreCommand;
            }
        }
        #endregion
    }
}
