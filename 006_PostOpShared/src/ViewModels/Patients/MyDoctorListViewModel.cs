/*
 * Loads the patient's care teams and their doctors once, on first appearance, and again on
 * pull-to-refresh. Each load replaces MedicalGroupList with a new list. Tapping a doctor wraps it
 * in a GoodDoctor for the profile page. Tapping a team first fetches the team's chat group by team
 * id, then opens the message list with it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// The patient's doctors, one group per care team the patient is in. A doctor opens the
    /// doctor's profile, a team opens the team's chat; the page offers adding a doctor once the
    /// list has a team.
    /// </summary>
    public class MyDoctorListViewModel : BaseViewModel
    {
        IPatientTeamService ptService;
        protected virtual IPatientTeamService PtService
        {
            // Resolved on first use and kept in the field.
            get { return ptService ?? (ptService = ObjectContainer.Resolve<IPatientTeamService>()); }
        }

        IPatientChatService pcService;
        protected virtual IPatientChatService PcService
        {
            get { return pcService ?? (pcService = ObjectContainer.Resolve<IPatientChatService>()); }
        }

        List<MedicalGroup> medicalGroupList;
        ICommand refreshCommand;
        ICommand doctorTappedCommand;
        ICommand chatCommand;
        ICommand addDoctorCommand;

        public MyDoctorListViewModel()
        {
            Title = "我的医生";
            // Starts as an empty list, so bindings see a list before the first load.
            MedicalGroupList = new List<MedicalGroup>();
        }

        public List<MedicalGroup> MedicalGroupList
        {
            get { return medicalGroupList; }
            set
            {
                if (medicalGroupList == value)
                    return;
                medicalGroupList = value;
                OnPropertyChanged("MedicalGroupList");
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Only the first appearance loads; after that, only RefreshCommand reloads.
            if (IsFirstAppear)
            {
                await LoadAsync();
                // LoadAsync catches every exception, so the flag is cleared even after a failed
                // first load, and only a refresh retries it.
                IsFirstAppear = false;
            }
        }

        public async Task LoadAsync()
        {
            try
            {
                // A null result becomes an empty list. Each load assigns a new list, so the change
                // is always raised.
                MedicalGroupList = await PtService.GetTeamMemberAsync() ?? new List<MedicalGroup>();
            }
            catch (Exception e)
            {
                DialogService.Toast(e.Message);
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                return refreshCommand ?? (refreshCommand = new Command(async () =>
                {
                    // LoadAsync never throws, so IsRefreshing is always cleared after the load.
                    IsRefreshing = true;
                    await LoadAsync();
                    IsRefreshing = false;
                }, 1000));
            }
        }

        /// <summary>
        /// Opens the profile of a doctor of the patient's teams.
        /// </summary>
        public ICommand DoctorTappedCommand
        {
            get
            {
                return doctorTappedCommand ?? (doctorTappedCommand = new Command(async obj =>
                {
                    var doctor = obj as Doctor;
                    if (doctor != null)
                        await NavigationService.PushAsync<DoctorDetailViewModel, GoodDoctor>(new GoodDoctor { Doctor = doctor, IsRelative = true });
                }, 1000));
            }
        }

        /// <summary>
        /// Opens the chat of the tapped team.
        /// </summary>
        public ICommand ChatCommand
        {
            get
            {
                return chatCommand ?? (chatCommand = new Command(async obj =>
                {
                    var group = obj as MedicalGroup;
                    // A parameter that is not a MedicalGroup, or a group without a team, is
                    // ignored.
                    if (group == null || group.Team == null)
                        return;
                    try
                    {
                        // The chat group detail must be fetched before navigating. If the fetch
                        // fails, a toast shows and the page stays where it is.
                        var detail = await PcService.GetGroupoByTeamId(group.Team.Id);
                        await NavigationService.PushAsync<IMMessageListViewModel, ChatGroupDetail>(detail);
                    }
                    catch (Exception e)
                    {
                        DialogService.Toast(e.Message);
                    }
                }, 1000));
            }
        }

        public ICommand AddDoctorCommand
        {
            get
            {
                return addDoctorCommand ?? (addDoctorCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<NewDoctorListViewModel>();
                }, 1000));
            }
        }
    }
}
