/*
 * Stops the follow-up of one case. Init takes the case and the list of stop reasons; the doctor
 * picks a Reason from that list and may add a Comment. SaveCommand sends the reason's position and
 * the comment to the server, marks the case locally as terminated, notifies listeners and goes
 * back.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// 终止随访: the doctor picks why the case's follow-up stops and may say more; saving ends the
    /// case's plan on the server and tells the case screens (CaseMessage InfoChanged).
    /// </summary>
    public class StopFupViewModel : BaseViewModel
    {
        IDoctorFollowupService followupService;
        Case @case;
        ObservableCollection<string> reasons;
        string reason;
        string comment;
        ICommand saveCommand;

        protected virtual IDoctorFollowupService FollowupService
        {
            // Resolved from the container on first use and then cached.
            get { return followupService ?? (followupService = ObjectContainer.Resolve<IDoctorFollowupService>()); }
        }

        public Case Case
        {
            get { return @case; }
            set
            {
                if (@case == value)
                    return;
                @case = value;
                OnPropertyChanged("Case");
            }
        }

        public ObservableCollection<string> Reasons
        {
            get { return reasons; }
            set
            {
                if (reasons == value)
                    return;
                reasons = value;
                OnPropertyChanged("Reasons");
            }
        }

        /// <summary>
        /// The reason chosen, one of Reasons.
        /// </summary>
        public string Reason
        {
            get { return reason; }
            set
            {
                if (string.Equals(reason, value, StringComparison.Ordinal))
                    return;
                reason = value;
                OnPropertyChanged("Reason");
            }
        }

        public string Comment
        {
            get { return comment; }
            set
            {
                if (string.Equals(comment, value, StringComparison.Ordinal))
                    return;
                comment = value;
                OnPropertyChanged("Comment");
            }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // Title is set in Init and not in a constructor, so it is in place only once Init has
            // run.
            Title = "终止随访";
            // An argument that is not a Case leaves Case null, and SaveCommand then does nothing.
            Case = arg as Case;
            Reasons = BaseDataHelper.LoadStopFup();
        }

        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new Command(async () =>
                {
                    if (Case == null)
                        return;
                    // Reason is required, while Comment is optional and is sent as an empty string
                    // when null.
                    if (string.IsNullOrEmpty(Reason))
                    {
                        DialogService.Alert("请选择终止原因", "错误", "确定");
                        return;
                    }
                    try
                    {
                        DialogService.ShowLoading();
                        // The reason goes as its place in the list, counted from 1.
                        var res = await FollowupService.TerminatedByCaseIdAsync(Case.Id, Reasons.IndexOf(Reason) + 1, Comment ?? string.Empty);
                        // The Case instance is marked terminated before the message goes out, so
                        // any holder of this same instance already sees Terminated when
                        // InfoChanged arrives.
                        Case.InstanceStatus = FollowupStatus.Terminated;
                        DialogService.HideLoading();
                        MessagingService.Send(CaseMessage.Instance, CaseMessage.InfoChanged);
                        // The toast shows the text the server returned.
                        DialogService.Toast(res);
                        await NavigationService.PopAsync();
                    }
                    catch (Exception ex)
                    {
                        // On failure the case is left unchanged, the loading indicator is hidden
                        // and the page stays open.
                        DialogService.HideLoading();
                        DialogService.Toast(ex.Message);
                    }
                }, 1000));
            }
        }
    }
}
