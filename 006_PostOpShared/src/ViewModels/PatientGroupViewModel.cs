/*
 * Shows a list of per-team case counts and lets the user open one team. On first appearance it
 * shows a loading indicator while Refresh fetches the counts from IDoctorFollowupService3. The
 * refresh command runs the same fetch and then clears IsRefreshing. Tapping an item pushes
 * TeamGroupViewModel with that item as its parameter.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Services;
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore;

namespace PostOp.Shared.ViewModels
{
    public class PatientGroupViewModel : BaseViewModel
    {
        public PatientGroupViewModel()
            : base()
        {
            Title = "分组";
        }

        private IDoctorFollowupService3 dfService3 = null;
        protected virtual IDoctorFollowupService3 DfService3
        {
            // While the backing field is null, each read resolves the service from ObjectContainer
            // again; the resolved instance is not stored in the field.
            get { return dfService3 ?? (ObjectContainer.Resolve<IDoctorFollowupService3>()); }
            private set
            {
                if (dfService3 == value)
                    return;
                dfService3 = value;
                base.OnPropertyChanged("DfService3");
            }
        }

        ObservableCollection<TeamCaseCount> viewModelList;
        public ObservableCollection<TeamCaseCount> ViewModelList
        {
            get { return viewModelList; }
            set
            {
                if (viewModelList == value) return;
                viewModelList = value;
                OnPropertyChanged("ViewModelList");
            }
        }

        /// <summary>
        /// IsFirstAppear is cleared only after FirstLoad completes; if the load throws, the flag
        /// stays true and the next appearance loads again.
        /// </summary>
        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                await FirstLoad();
                IsFirstAppear = false;
            }
        }

        async Task FirstLoad()
        {
            DialogService.ShowLoading(string.Empty);
            // The indicator is hidden once the fetch ends, whatever its result.
            try
            {
                await Refresh();
            }
            finally
            {
                DialogService.HideLoading();
            }
        }

        /*刷新*/
        public async Task<bool> Refresh()
        {
            // When the service returns null, the current list stays as it is and false is
            // returned; otherwise the whole collection is replaced, which raises one ViewModelList
            // change instead of one per item.
            var result = await DfService3.GetTeamCaseStatisticsAsync();

            if (result != null)
            {
                ViewModelList = new ObservableCollection<TeamCaseCount>(result);

                return true;
            }

            return false;

        }


        ICommand refreshCommand;
        public ICommand RefreshCommand
        {
            get
            {
                return refreshCommand ?? (refreshCommand = new Command(async obj =>
                {
                    await Refresh();
                    // IsRefreshing is cleared whether Refresh returned true or false.
                    IsRefreshing = false;
                }));
            }
        }


        ICommand itemCommand;
        public ICommand ItemCommand
        {
            get
            {
                if (itemCommand == null)
                {
                    //传递一个TeamCaseCount对象到下一页面
                    itemCommand = new Command(obj =>
                    {
                        // The as cast yields null for any parameter that is not a TeamCaseCount,
                        // and that null is passed on to the next page.
                        var model = obj as TeamCaseCount;
                        NavigationService.PushAsync<TeamGroupViewModel, TeamCaseCount>(model, true);
                    });
                }
                return itemCommand;
            }
        }
    }
}
