using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Newtonsoft.Json;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The sections (categories) of one of the doctor's templates: a section opens in the
    /// category editor, the comment has its own page, and saving sends the template with its
    /// sections (a new one is added, else modified). Opened with the template and whether it is
    /// new (made from a standard template and not saved yet).
    /// </summary>
    public class TemplateSectionViewModel : BaseViewModel
    {
        FollowupTemplate template;
        bool isNew;
        ICommand sectionCommand;
        ICommand commentCommand;
        ICommand saveCommand;
        ICommand backCommand;

        public TemplateSectionViewModel()
        {
            Title = "编辑模板";
        }

        protected virtual ITemplateService TemplateService
        {
            get { return ObjectContainer.Resolve<ITemplateService>(); }
        }

        public FollowupTemplate Template
        {
            get { return template; }
            set
            {
                if (template == value)
                    return;
                template = value;
                OnPropertyChanged("Template");
            }
        }

        public ObservableCollection<CategoryItem> Sections
        {
            get { return Template == null ? null : Template.Categories; }
        }

        public override void Init<TArg>(TArg arg)
        {
            Init(arg, false);
        }

        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init(arg1, arg2);
            isNew = arg2 is bool && (bool)(object)arg2;
            Template = arg1 as FollowupTemplate;
            if (Template == null)
                return;
            Title = Template.Name;
            if (Template.Categories == null)
                Template.Categories = new ObservableCollection<CategoryItem>();
            // Sections and items read from JSON know neither their template nor their parent;
            // the category editors need both, and reminders on every section but advice and
            // emergencies (a reminder edit is kept only in a Reminders list).
            foreach (var section in Template.Categories)
            {
                section.Template = Template;
                section.HasReminders = section.Category != "doctorAdvice" && section.Category != "emergency";
                if (section.HasReminders && section.Reminders == null)
                    section.Reminders = new ObservableCollection<ReminderItem>();
                if (section.HasReminders && section.SysReminders == null)
                    section.SysReminders = new ObservableCollection<ReminderItem>();
                if (section.Items == null)
                    section.Items = new ObservableCollection<TaskItem>();
                foreach (var item in section.Items)
                {
                    item.Parent = section;
                    item.Template = Template;
                    item.HasReminders = item.Reminders != null || item.SysReminders != null;
                }
            }
            Template.IsModify = isNew;
            OnPropertyChanged("Sections");
        }

        public ICommand SectionCommand
        {
            get
            {
                return sectionCommand ?? (sectionCommand = new Command(async t =>
                {
                    var section = t as CategoryItem;
                    if (section != null)
                        await NavigationService.PushAsync<CategoryItemViewModel, CategoryItem>(section, true);
                }, 1000));
            }
        }

        public ICommand CommentCommand
        {
            get
            {
                return commentCommand ?? (commentCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<TemplateCommentViewModel, FollowupTemplate>(Template, true);
                }, 1000));
            }
        }

        public ICommand SaveCommand
        {
            get { return saveCommand ?? (saveCommand = new Command(async () => await Save(), 1000)); }
        }

        /// <summary>
        /// A new template is added (then the list shows again), an existing one modified.
        /// </summary>
        public async Task Save()
        {
            if (string.IsNullOrWhiteSpace(Template.Name))
            {
                DialogService.Alert("请输入模板名称", "错误", "确定");
                return;
            }
            try
            {
                DialogService.ShowLoading("正在保存");
                var detail = JsonConvert.SerializeObject(Template.Categories);
                if (isNew)
                    await TemplateService.SaveTemplate((int)Template.SysId, Template.Name.Trim(), Template.Comment, detail);
                else
                    await TemplateService.ModifyTemplate((int)Template.Id, (int)Template.SysId, Template.Name.Trim(), Template.Comment, detail);
                DialogService.HideLoading();
                DialogService.Toast("保存成功");
                Template.IsModify = false;
                if (isNew)
                    await NavigationService.PopToAsync<TemplateListViewModel>(true);
                else
                    await NavigationService.PopAsync();
            }
            catch (Exception ex)
            {
                DialogService.HideLoading();
                DialogService.Toast(ex.Message);
            }
        }

        /// <summary>
        /// Leaving a template with unsaved changes asks first.
        /// </summary>
        public ICommand BackCommand
        {
            get { return backCommand ?? (backCommand = new Command(async () => await Back(), 1000)); }
        }

        public async Task Back()
        {
            if (Template != null && Template.IsModify
                && !await DialogService.ConfirmAsync("是否放弃对该模板的修改？", string.Empty, "放弃修改", "继续编辑"))
                return;
            await NavigationService.PopAsync();
        }
    }
}
