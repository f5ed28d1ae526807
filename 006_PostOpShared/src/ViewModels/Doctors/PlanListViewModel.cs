/*
 * Lists follow-up templates of one category so the doctor can pick one as the start of a custom
 * plan for a case. Init takes the case, an editable flag, the category and the templates already
 * fetched, and fills the list and title from them. Tapping a template pushes its preview with the
 * same case and flag. When the doctor's own templates are listed, the manage button opens the
 * template list, and each later return to this screen reads those templates from the server again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The templates a custom plan can start from: recommended ones ("Recomment") or the doctor's
    /// own ("MyTemplate"), which can be managed from here. Tapping one opens its preview for the
    /// case.
    /// </summary>
    public class PlanListViewModel : BaseViewModel
    {
        Case @case;
        /// <summary>
        /// Only passed on to the preview, where it decides whether publishing is offered; this
        /// screen never changes it.
        /// </summary>
        bool isEditable;
        string category;
        /// <summary>
        /// Starts empty so IsEmpty is true before Init runs.
        /// </summary>
        ObservableCollection<FollowupTemplate> viewModelList = new ObservableCollection<FollowupTemplate>();
        ICommand selectTemplateCommand;
        ICommand manageCommand;

        public PlanListViewModel()
        {
            Title = "选择模板";
        }

        protected virtual ITemplateService TemplateService
        {
            // Resolved from the container on every read, not cached; subclasses can override it to
            // supply another service.
            get { return ObjectContainer.Resolve<ITemplateService>(); }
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

        /// <summary>
        /// "Recomment" or "MyTemplate".
        /// </summary>
        public string Category
        {
            get { return category; }
            set
            {
                if (category == value)
                    return;
                category = value;
                OnPropertyChanged("Category");
                OnPropertyChanged("IsMyTemplate");
            }
        }

        public ObservableCollection<FollowupTemplate> ViewModelList
        {
            get { return viewModelList; }
            set
            {
                if (viewModelList == value)
                    return;
                viewModelList = value;
                // Only replacing the whole collection raises IsEmpty; adding or removing items in
                // place would leave the empty-state binding stale.
                OnPropertyChanged("ViewModelList");
                OnPropertyChanged("IsEmpty");
            }
        }

        public bool IsEmpty
        {
            get { return ViewModelList == null || ViewModelList.Count == 0; }
        }

        /// <summary>
        /// The doctor's own templates are listed; they can be managed from here.
        /// </summary>
        public bool IsMyTemplate
        {
            get { return Category == "MyTemplate"; }
        }

        /// <summary>
        /// Back from managing them, the doctor's own templates are read again.
        /// </summary>
        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Init already filled the list from the templates it was given, so the first
            // appearance skips the request.
            if (IsFirstAppear)
            {
                IsFirstAppear = false;
                return;
            }
            if (!IsMyTemplate)
                return;
            try
            {
                // A null result becomes an empty list, because the ObservableCollection
                // constructor throws on null.
                ViewModelList = new ObservableCollection<FollowupTemplate>(await TemplateService.GetCustomTemplates4Instance() ?? new List<FollowupTemplate>());
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
        }

        public ICommand ManageCommand
        {
            get
            {
                return manageCommand ?? (manageCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<TemplateListViewModel>(true);
                }, 1000));
            }
        }

        /// <summary>
        /// arg1 the case, arg2 whether the previewed template may be published for it, arg3 the
        /// category, arg4 the templates found.
        /// </summary>
        public override void Init<TArg1, TArg2, TArg3, TArg4>(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4 = default(TArg4))
        {
            base.Init(arg1, arg2, arg3, arg4);
            Case = arg1 as Case;
            // Anything but a boxed bool counts as false, so a null or a string argument yields a
            // read-only preview.
            isEditable = arg2 is bool && (bool)(object)arg2;
            Category = arg3 as string;
            // Any category other than "MyTemplate", null included, gets the recommended title.
            Title = Category == "MyTemplate" ? "我的模板" : "推荐模板";
            var list = arg4 as List<FollowupTemplate>;
            ViewModelList = new ObservableCollection<FollowupTemplate>(list ?? new List<FollowupTemplate>());
        }

        public ICommand SelectTemplateCommand
        {
            get
            {
                return selectTemplateCommand ?? (selectTemplateCommand = new Command(async t =>
                {
                    var template = t as FollowupTemplate;
                    // A tap that passes anything but a template does nothing.
                    if (template == null)
                        return;
                    await NavigationService.PushAsync<TemplatePreviewViewModel, FollowupTemplate, Case, bool>(template, Case, isEditable, true);
                }, 1000));
            }
        }
    }
}
