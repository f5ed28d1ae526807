/*
 * Lists the doctor's own follow-up templates and handles adding, opening and deleting them.
 * Refresh replaces the whole list on every appearance, so templates created or edited on pushed
 * pages show on return. A deletion removes just the one item locally after the server confirms it.
 * IsEmpty is derived from the list and is raised by hand whenever its count can change.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The doctor's own follow-up templates, read again each time the page shows: one opens in the
    /// section editor, the add button starts a new one from a standard template, and one leaves
    /// the list once the server has deleted it.
    /// </summary>
    public class TemplateListViewModel : BaseViewModel
    {
        ObservableCollection<FollowupTemplate> viewModelList = new ObservableCollection<FollowupTemplate>();
        ICommand itemSelectedCommand;
        ICommand addCommand;
        ICommand deleteCommand;

        public TemplateListViewModel()
        {
            Title = "我的模板";
        }

        protected virtual ITemplateService TemplateService
        {
            get { return ObjectContainer.Resolve<ITemplateService>(); }
        }

        public ObservableCollection<FollowupTemplate> ViewModelList
        {
            get { return viewModelList; }
            set
            {
                if (viewModelList == value)
                    return;
                viewModelList = value;
                OnPropertyChanged("ViewModelList");
                // IsEmpty depends on this list, so it is raised together with it.
                OnPropertyChanged("IsEmpty");
            }
        }

        public bool IsEmpty
        {
            get { return ViewModelList == null || ViewModelList.Count == 0; }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            await Refresh();
        }

        public async Task Refresh()
        {
            try
            {
                // A null result shows as an empty list. Any exception is toasted and the old list
                // is kept.
                ViewModelList = new ObservableCollection<FollowupTemplate>(await TemplateService.GetCustomTemplates4Custom() ?? new System.Collections.Generic.List<FollowupTemplate>());
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
            // Set even when the fetch failed.
            IsFirstAppear = false;
        }

        public ICommand ItemSelectedCommand
        {
            get
            {
                return itemSelectedCommand ?? (itemSelectedCommand = new Command(async t =>
                {
                    var template = t as FollowupTemplate;
                    if (template != null)
                        await NavigationService.PushAsync<TemplateSectionViewModel, FollowupTemplate>(template, true);
                }, 1000));
            }
        }

        public ICommand AddCommand
        {
            get
            {
                return addCommand ?? (addCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<CreateTemplateViewModel>(true);
                }, 1000));
            }
        }

        public ICommand DeleteCommand
        {
            // The command parameter is cast to FollowupTemplate. Anything else reaches Delete as
            // null and does nothing.
            get { return deleteCommand ?? (deleteCommand = new Command(async t => await Delete(t as FollowupTemplate), 1000)); }
        }

        public async Task Delete(FollowupTemplate template)
        {
            // Nothing happens for a null template or a declined confirmation.
            if (template == null || !await DialogService.ConfirmAsync("是否删除模板 " + template.Name + "？", "确认信息", "确定", "取消"))
                return;
            try
            {
                // The server's reply is toasted before the item leaves the list. On any exception
                // the item stays.
                DialogService.Toast(await TemplateService.DeleteTemplate((int)template.Id));
                ViewModelList.Remove(template);
                // Removing from the collection does not raise IsEmpty by itself, so this line is
                // what shows the empty state after the last template is deleted.
                OnPropertyChanged("IsEmpty");
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
        }
    }
}
