/*
 * Validates a name and a mobile number, then sends them with the team's id as an invitation. The
 * team arrives through Init: the one-argument form is used from the invite page, and the
 * two-argument form adds a contact whose name and phone fill the fields in advance. SaveCommand
 * checks both fields before any call and shows a loading indicator around the service call. On
 * success it pops back to the page that pushed it; a WebServiceException keeps the page open and
 * shows the server's message.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// Invites a doctor into a team by name and mobile number (pushed with the team from the invite
    /// page, or with a contact from the address book). The server invites a registered doctor and
    /// answers that it texted any other number.
    /// </summary>
    public class CreateMemberViewModel : BaseViewModel
    {
        /// <summary>
        /// Set only by Init; SaveCommand reads its Id, so one of the Init forms must run before
        /// saving.
        /// </summary>
        Team team;
        string name;
        string mobile;
        ICommand saveCommand;

        public CreateMemberViewModel()
        {
            Title = "添加成员";
        }

        protected virtual IDoctorTeamService TeamService
        {
            get { return ObjectContainer.Resolve<IDoctorTeamService>(); }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            team = arg as Team;
        }

        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init(arg1, arg2);
            team = arg1 as Team;
            // A contact is a pair of display name and stored phone number; any other second
            // argument leaves both fields empty.
            var contact = arg2 as Tuple<string, string>;
            if (contact != null)
            {
                Name = contact.Item1;
                // Only the digits of the stored number ("138-0013 8000").
                Mobile = contact.Item2 == null ? null : new string(contact.Item2.Where(char.IsDigit).ToArray());
            }
        }

        public string Name
        {
            get { return name; }
            set
            {
                if (string.Equals(name, value, StringComparison.Ordinal))
                    return;
                name = value;
                OnPropertyChanged("Name");
            }
        }

        public string Mobile
        {
            get { return mobile; }
            set
            {
                if (string.Equals(mobile, value, StringComparison.Ordinal))
                    return;
                mobile = value;
                OnPropertyChanged("Mobile");
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new Command(async () =>
                {
                    if (string.IsNullOrWhiteSpace(Name))
                    {
                        DialogService.Toast("请输入姓名");
                        return;
                    }
                    // Coalescing to an empty string lets an unset field reach the check instead of
                    // failing on Trim. Surrounding spaces are ignored here and removed again when
                    // sending.
                    if (!RegxData.IsMobile((Mobile ?? string.Empty).Trim()))
                    {
                        DialogService.Toast("请输入正确的手机号");
                        return;
                    }
                    try
                    {
                        DialogService.ShowLoading("发送邀请中");
                        await TeamService.InviteDoctorAsync(Mobile.Trim(), Name.Trim(), team.Id);
                        DialogService.HideLoading();
                        DialogService.Toast("邀请已发送");
                        await NavigationService.PopAsync();
                    }
                    catch (WebServiceException e)
                    {
                        // The loading indicator is hidden on this path too, before the message, so
                        // a failed invite leaves the page usable for another try.
                        DialogService.HideLoading();
                        DialogService.Toast(e.Message);
                    }
                }, 1000));
            }
        }
    }
}
