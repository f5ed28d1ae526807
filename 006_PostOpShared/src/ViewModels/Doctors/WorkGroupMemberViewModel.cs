/*
 * Lists a chat group's doctors and patients, fetched by group id. Init stores the id. The first
 * appearance and pull-to-refresh both call LoadAsync, which replaces both lists from one group
 * info call and names the page after the group and its head count.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The members of a chat group, opened with the group's id: its doctors and its patients, as
    /// the server has them now.
    /// </summary>
    public class WorkGroupMemberViewModel : BaseViewModel
    {
        protected virtual IDoctorChatService ChatService
        {
            get { return ObjectContainer.Resolve<IDoctorChatService>(); }
        }

        long chatGroupId;
        List<ChatGroupMember> doctors = new List<ChatGroupMember>();
        List<ChatGroupMember> patients = new List<ChatGroupMember>();
        ICommand refreshCommand;

        public WorkGroupMemberViewModel()
        {
            Title = "群成员";
        }

        public List<ChatGroupMember> Doctors
        {
            get { return doctors; }
            set
            {
                if (doctors == value)
                    return;
                doctors = value;
                OnPropertyChanged("Doctors");
            }
        }

        public List<ChatGroupMember> Patients
        {
            get { return patients; }
            set
            {
                if (patients == value)
                    return;
                patients = value;
                OnPropertyChanged("Patients");
            }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // The argument is converted to a long, so an int or a numeric string works; a null
            // argument gives 0.
            chatGroupId = Convert.ToInt64(arg);
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                await LoadAsync();
                IsFirstAppear = false;
            }
        }

        public async Task LoadAsync()
        {
            try
            {
                var detail = await ChatService.GetGroupInfoById(chatGroupId);
                // Null lists, or a null result, show as empty lists.
                Doctors = detail == null || detail.Doctors == null ? new List<ChatGroupMember>() : detail.Doctors;
                Patients = detail == null || detail.Patients == null ? new List<ChatGroupMember>() : detail.Patients;
                // The title changes only when the group itself came back. For a group named A with
                // 3 doctors and 5 patients it reads "A(8)".
                if (detail != null && detail.ChatGroup != null)
                    Title = detail.ChatGroup.GroupName + "(" + (Doctors.Count + Patients.Count) + ")";
            }
            catch (Exception e)
            {
                // Every exception is toasted, and the lists keep their previous contents.
                DialogService.Toast(e.Message);
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                return refreshCommand ?? (refreshCommand = new Command(async () =>
                {
                    // Turned on here before loading and off after, however the command was
                    // triggered.
                    IsRefreshing = true;
                    await LoadAsync();
                    IsRefreshing = false;
                }, 1000));
            }
        }
    }
}
