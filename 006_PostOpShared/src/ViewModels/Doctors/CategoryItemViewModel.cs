/*
 * Edits one category of a follow-up template or task and decides when and how those edits reach
 * the caller's object. Init takes the caller's CategoryItem. Existing items are edited as a mapped
 * copy and new items in place. Change events from the item and its Guides set IsModify. On first
 * appearance it loads medicine or scale data by Category and sets IsDataReady, which the commands
 * check before opening editors. Saving removes the handlers, then either sends the copy as JSON to
 * ModifyTask when opened for a task instance, or maps the copy back onto the original; going back
 * asks before dropping modified edits.
 */
namespace PostOp.Shared.ViewModels.Doctors
{
    using AutoMapper;
    using Newtonsoft.Json;
    using PostOp.Shared.Models;
    using PostOp.Shared.Services;
    using Mirolor.XCore;
    using Mirolor.XCore.Mvvm;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Input;

    public class CategoryItemViewModel : BaseViewModel
    {
        /// <summary>
        /// While this field is null, the getter resolves the service from ObjectContainer on every
        /// read.
        /// </summary>
        private ITemplateService templateServiceV2;

        /// <summary>
        /// The commands check IsDataReady, so editors stay closed until the loading started in
        /// OnViewAppearing succeeds.
        /// </summary>
        public CategoryItemViewModel()
        {
            IsDataReady = false;
        }

        public PostOp.Shared.Services.ITemplateService TemplateServiceV2
        {
            get
            {
                return this.templateServiceV2 ?? ObjectContainer.Resolve<PostOp.Shared.Services.ITemplateService>();
            }
        }

        private bool isItemInstance;
        /// <summary>
        /// Chooses the save path: true sends the edited category to the server, and false copies it
        /// back onto OrgCategoryItem.
        /// </summary>
        public bool IsItemInstance
        {
            get { return isItemInstance; }
            set
            {
                if (isItemInstance == value)
                    return;
                isItemInstance = value;
                OnPropertyChanged("IsItemInstance");
            }
        }

        private int taskDetailId;
        /// <summary>
        /// Identifies the task sent to ModifyTask when IsItemInstance is true.
        /// </summary>
        public int TaskDetailId
        {
            get { return taskDetailId; }
            set
            {
                if (taskDetailId == value)
                    return;
                taskDetailId = value;
                OnPropertyChanged("TaskDetailId");
            }
        }

        /// <summary>
        /// A null or non-CategoryItem argument returns early, leaving Title, CategoryItem and the
        /// handlers unset.
        /// </summary>
        public override void Init<TArg>(TArg arg)
        {
            base.Init<TArg>(arg);

            OrgCategoryItem = arg as CategoryItem;
            if (OrgCategoryItem == null) return;
            // Titles over 7 characters keep their first 7 plus an ellipsis, so a 15-character
            // title shows as 7 characters and "...". A title of exactly 7 is shown whole.
            if (OrgCategoryItem.Title.Length > 7)
            {
                this.Title = OrgCategoryItem.Title.Substring(0, 7) + "...";
            }
            else
            {
                this.Title = OrgCategoryItem.Title;
            }

            // An existing item is copied, so edits stay off the original until SaveOrUpdateCommand
            // maps them back. A new item is edited directly, so CategoryItem and OrgCategoryItem
            // are then the same object.
            if (!OrgCategoryItem.IsNewItem)
                CategoryItem = Mapper.Map<CategoryItem>(OrgCategoryItem);
            else
                CategoryItem = OrgCategoryItem;

            // The reminder view model is built on the working copy, so its edits follow the same
            // save or discard path.
            if (OrgCategoryItem.HasReminders)
            {
                ReminderItemViewModel = new ReminderItemViewModel(CategoryItem);
            }

            // Every change now marks the category modified; SaveOrUpdateCommand removes this
            // subscription and the Guides one below.
            CategoryItem.PropertyChanged += CategoryItemPropertyChanged;

            if (CategoryItem.Guides != null)
            {
                CategoryItem.Guides.PropertyChanged += this.CategoryItemPropertyChanged;
            }
        }

        /// <summary>
        /// An int second argument marks a task instance; for 42, ToString gives "42" and int.Parse
        /// returns 42 as TaskDetailId.
        /// </summary>
        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            Init(arg1);
            if (arg2 is int)
            {
                IsItemInstance = true;
                TaskDetailId = int.Parse(arg2.ToString());
            }
        }

        /// <summary>
        /// The first appearance loads category data. Later appearances follow a return from a
        /// pushed page and merge any medicines picked on the selector.
        /// </summary>
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                if (this.CategoryItem.Category == "medical")
                {
                    InitMedical();
                }
                else if (this.CategoryItem.Category == "scale")
                {
                    InitScale();
                }
                else
                {
                    // Categories other than medical and scale need no extra data and are ready at
                    // once.
                    IsDataReady = true;
                }
                IsFirstAppear = false;
            }
            else if (customerDrugs != null)
            {
                // The medicines ticked on the custom medicine page come back as new items.
                foreach (var item in customerDrugs)
                {
                    item.Parent = CategoryItem;
                    item.Template = CategoryItem.Template;
                    CategoryItem.Items.Add(item);
                }
                // An empty selection leaves IsModify alone. Clearing the list afterwards stops the
                // same medicines being added again on the next appearance.
                if (customerDrugs.Count > 0)
                    CategoryItem.IsModify = true;
                customerDrugs = null;
            }
        }

        /// <summary>
        /// Non-null only between CustomerDrugCommand and the next OnViewAppearing; the selector
        /// page gets this same list instance to fill.
        /// </summary>
        private List<TaskItem> customerDrugs;

        private ICommand customerDrugCommand;
        /// <summary>
        /// Opens the doctor's own medicines; the ones ticked there are added to this category when
        /// it shows again.
        /// </summary>
        public ICommand CustomerDrugCommand
        {
            get
            {
                return customerDrugCommand ?? (customerDrugCommand = new Command(async () =>
                {
                    // The selector is given Medication, so it has to be loaded first.
                    if (!IsDataReady || Medication == null)
                    {
                        this.DialogService.ShowError("数据没有加载完成，暂不能打开.", showTime: Mirolor.XCore.Services.ToastTime.ShortTime);
                        return;
                    }
                    customerDrugs = new List<TaskItem>();
                    await NavigationService.PushAsync<PostOp.Shared.ViewModels.Doctors.FollowUpTemplate.CustomerDrugSelectorViewModel, Medication, List<TaskItem>>(Medication, customerDrugs);
                }, 1000));
            }
        }

        /// <summary>
        /// Async void cannot be awaited by OnViewAppearing, so failures are caught here. A null
        /// result leaves IsDataReady false, and the commands stay blocked.
        /// </summary>
        private async void InitScale()
        {
            try
            {
                var scales = await this.TemplateServiceV2.GetAllScale();
                if (scales != null)
                {
                    Scales = scales;
                    IsDataReady = true;
                }
            }
            catch (Exception ex)
            {
                this.DialogService.Toast(ex.Message, time: Mirolor.XCore.Services.ToastTime.ShortTime);
                IsDataReady = false;
            }
        }

        private async void InitMedical()
        {
            try
            {
                // The medicine data is fetched for the template that owns this category.
                var mediaction = await this.TemplateServiceV2.GetMedicine(CategoryItem.Template.Id);
                if (mediaction != null)
                {
                    Medication = mediaction;
                    IsDataReady = true;
                }
            }
            catch (Exception ex)
            {
                this.DialogService.Toast(ex.Message, time: Mirolor.XCore.Services.ToastTime.ShortTime);
                IsDataReady = false;
            }
        }

        /// <summary>
        /// Any property other than IsModify marks the category modified. An IsModify change is
        /// passed up to the template. If CategoryItem raises an event for IsModify, the first
        /// branch leads to the second.
        /// </summary>
        private void CategoryItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "IsModify")
                this.CategoryItem.IsModify = true;

            if (e.PropertyName == "IsModify")
                this.CategoryItem.Template.IsModify = true;

            // Reminder edits are watched only while IsReminderChanged is true, through the same
            // handler that SaveOrUpdateCommand detaches.
            if (e.PropertyName == "IsReminderChanged")
            {
                if (this.ReminderItemViewModel == null)
                    return;
                if (CategoryItem.IsReminderChanged)
                {
                    ReminderItemViewModel.EditReminderItem.PropertyChanged += EditReminderItem_PropertyChanged;
                }
                else
                {
                    ReminderItemViewModel.EditReminderItem.PropertyChanged -= EditReminderItem_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Any change on the reminder being edited counts as a change to the whole category.
        /// </summary>
        private void EditReminderItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.CategoryItem.IsModify = true;
        }

        private bool isDataReady;
        /// <summary>
        /// Set only by the constructor and the two loaders, and checked by CustomerDrugCommand,
        /// ItemCommand and NewCommand.
        /// </summary>
        public bool IsDataReady
        {
            get { return isDataReady; }
            set
            {
                if (isDataReady == value)
                    return;
                isDataReady = value;
                OnPropertyChanged("IsDataReady");
            }
        }

        private List<Scale> scales;
        public List<Scale> Scales
        {
            get { return scales; }
            set
            {
                if (scales == value)
                    return;
                scales = value;
                OnPropertyChanged("Scales");
            }
        }

        private Medication medication;
        public Medication Medication
        {
            get { return medication; }
            set
            {
                if (medication == value)
                    return;
                medication = value;
                OnPropertyChanged("Medication");
            }
        }

        private CategoryItem categoryItem;
        public CategoryItem CategoryItem
        {
            get { return categoryItem; }
            set
            {
                if (categoryItem == value)
                    return;
                categoryItem = value;
                OnPropertyChanged("CategoryItem");
            }
        }

        private CategoryItem orgCategoryItem;
        /// <summary>
        /// The object passed to Init. For existing items it receives edits only through the mapping
        /// in SaveOrUpdateCommand.
        /// </summary>
        public CategoryItem OrgCategoryItem
        {
            get { return orgCategoryItem; }
            set
            {
                if (orgCategoryItem == value)
                    return;
                orgCategoryItem = value;
                OnPropertyChanged("OrgCategoryItem");
            }
        }

        private ICommand itemDeleteCommand;
        public ICommand ItemDeleteCommand
        {
            get
            {
                // After the user confirms, the item is removed and the last-item flags are
                // recomputed. The category is then marked modified.
                return itemDeleteCommand ?? (itemDeleteCommand = new Command(async t =>
                {
                    var taskItem = t as TaskItem;
                    bool result = await this.DialogService.ConfirmAsync("是否要删除 " + taskItem.Title + "？", "确认信息", "确定", "取消");
                    if (result)
                    {
                        var items = CategoryItem.Items;
                        items.Remove(taskItem);
                        UpdateIsLastItem(items);
                        CategoryItem.IsModify = true;
                    }
                }
                , 1000));
            }
        }

        /// <summary>
        /// Gathers the items flagged IsNotLastItem, clears them all, then sets the flag again on
        /// the last one gathered. For items A, B and C flagged true, true, false, removing B leaves
        /// [A], and A ends true.
        /// </summary>
        private void UpdateIsLastItem(IList<TaskItem> taskItems)
        {
            var nl = taskItems.Where(c => c.IsNotLastItem == true).ToList();
            if (nl == null)
                return;
            foreach (var item in nl)
            {
                item.IsNotLastItem = false;
            }
            if (nl.Count() > 0)
            {
                nl.Last().IsNotLastItem = true;
            }
        }

        ICommand defalutItemsCommand;
        /// <summary>
        /// Opens the default-items page on the working copy, so changes made there follow the same
        /// save or discard path.
        /// </summary>
        public ICommand DefalutItemsCommand
        {
            get
            {
                return defalutItemsCommand ?? (defalutItemsCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<PostOp.Shared.ViewModels.Doctors.FollowUpTemplate.DefalutItemsViewModel, CategoryItem>(CategoryItem);
                }));
            }
        }

        ReminderItemViewModel reminderItemViewModel;
        public ReminderItemViewModel ReminderItemViewModel
        {
            get { return reminderItemViewModel; }
            set
            {
                if (reminderItemViewModel == value)
                    return;
                reminderItemViewModel = value;
                OnPropertyChanged("ReminderItemViewModel");
            }
        }

        private ICommand itemCommand;
        public ICommand ItemCommand
        {
            get
            {
                // Medical items with a non-empty Category open the drug-usage editor with
                // Medication. Scale items get the loaded Scales, and all others open the plain
                // task editor.
                return itemCommand ?? (itemCommand = new Command(async t =>
                {
                    if (!IsDataReady)
                    {
                        this.DialogService.ShowError("数据错误，不能打开.", showTime: Mirolor.XCore.Services.ToastTime.ShortTime);
                        return;
                    }
                    var taskItem = t as TaskItem;
                    if (CategoryItem.Category == "medical" && !string.IsNullOrEmpty(taskItem.Category))
                    {
                        await NavigationService.PushAsync<PostOp.Shared.ViewModels.Doctors.FollowUpTemplate.DrugUsageViewModel, Medication, TaskItem>(Medication, taskItem);
                    }
                    else if (CategoryItem.Category == "scale")
                    {
                        await NavigationService.PushAsync<TaskItemViewModel, TaskItem, List<Scale>>(taskItem, Scales);
                    }
                    else
                        await NavigationService.PushAsync<TaskItemViewModel, TaskItem>(taskItem);

                }
                , 1000));
            }
        }

        private ICommand backCommand;
        public ICommand BackCommand
        {
            get
            {
                // Confirming the discard pops without mapping back, so an existing item's original
                // keeps its old values. A new item was edited in place and keeps its edits.
                return backCommand ?? (backCommand = new Command(async () =>
                {
                    if (CategoryItem.IsModify)
                    {
                        var shouldSave = await this.DialogService.ConfirmAsync("是否放弃对该项目的修改？",
                                                   string.Empty,
                                                   "放弃修改",
                                                   "继续编辑");
                        if (shouldSave)
                        {
                            await this.NavigationService.PopAsync();
                        }
                    }
                    else
                    {
                        await this.NavigationService.PopAsync();
                    }
                }));
            }
        }

        private ICommand newCommand;
        public ICommand NewCommand
        {
            get
            {
                if (newCommand == null)
                {
                    newCommand = new Command(async () =>
                    {
                        // Scale categories also need at least one loaded scale, since the editor
                        // picks from Scales.
                        if (!IsDataReady || (CategoryItem.Category == "scale" && (Scales == null || Scales.Count < 1)))
                        {
                            this.DialogService.ShowError("数据没有加载完成，暂不能打开.", showTime: Mirolor.XCore.Services.ToastTime.ShortTime);
                            return;
                        }

                        // The new item gets this category as Parent but is not added to Items
                        // here.
                        var taskItem = new TaskItem();
                        taskItem.IsNewItem = true;
                        taskItem.Parent = CategoryItem;

                        if (CategoryItem.Category == "medical")
                        {
                            taskItem.AmountUsed = string.Empty;
                            taskItem.Duration = ",";
                            taskItem.HasMedicine = true;
                            taskItem.Usage = ",";

                            taskItem.IsNewItem = true;
                            await NavigationService.PushAsync<PostOp.Shared.ViewModels.Doctors.FollowUpTemplate.DrugUsageViewModel, Medication, TaskItem>(Medication, taskItem);
                        }
                        else
                        {
                            // Doctor-advice and emergency items get no reminder collection. All
                            // non-medical items are flagged IsReminderChanged.
                            if (CategoryItem.Category != "doctorAdvice" && CategoryItem.Category != "emergency")
                            {
                                taskItem.HasReminders = true;
                                taskItem.Reminders = new ObservableCollection<ReminderItem>();
                            }

                            taskItem.IsReminderChanged = true;
                            if (CategoryItem.Category == "scale")
                            {
                                await NavigationService.PushAsync<TaskItemViewModel, TaskItem, List<Scale>>(taskItem, this.Scales);
                            }
                            else
                                await NavigationService.PushAsync<TaskItemViewModel, TaskItem>(taskItem);
                        }
                    }
                    );
                }
                return newCommand;
            }
        }

        private ICommand saveOrUpdateCommand;
        public ICommand SaveOrUpdateCommand
        {
            get
            {
                return saveOrUpdateCommand ?? (saveOrUpdateCommand = new Command(async t =>
                {
                    // Reminders are written back before handlers are removed. The EditReminderItem
                    // handler was attached only while IsReminderChanged was true, so it is removed
                    // under the same test.
                    if (ReminderItemViewModel != null)
                    {
                        ReminderItemViewModel.UpdataReminders();

                        if (this.CategoryItem.IsReminderChanged)
                        {
                            ReminderItemViewModel.EditReminderItem.PropertyChanged -= EditReminderItem_PropertyChanged;
                        }
                    }

                    // Handlers are removed before IsModify is cleared or mapped, so those writes
                    // do not raise further modify marks.
                    CategoryItem.PropertyChanged -= this.CategoryItemPropertyChanged;

                    if (CategoryItem.Guides != null)
                    {
                        CategoryItem.Guides.PropertyChanged -= this.CategoryItemPropertyChanged;
                    }

                    if (CategoryItem.IsModify)
                    {
                        // The instance path serializes the working copy with TaskDetailId, shows
                        // the server's reply and pops. On an exception it shows the message and
                        // stays; both cases return before the final pop.
                        if (this.IsItemInstance)
                        {
                            try
                            {
                                var json = JsonConvert.SerializeObject(CategoryItem);
                                string response = await this.DoctorFollowupServiceV2.ModifyTask(this.TaskDetailId, json);
                                this.DialogService.Toast(response, time: Mirolor.XCore.Services.ToastTime.ShortTime);
                                await this.NavigationService.PopAsync();
                            }
                            catch (Exception ex)
                            {
                                this.DialogService.Toast(ex.Message, time: Mirolor.XCore.Services.ToastTime.ShortTime);
                            }
                            return;
                        }
                        else
                        {
                            // The flag is cleared before mapping so the original does not come
                            // back marked modified, then the copy's values are mapped onto the
                            // caller's object.
                            CategoryItem.IsModify = false;
                            Mapper.Map<CategoryItem, CategoryItem>(CategoryItem, OrgCategoryItem);
                        }

                    }
                    // Reached when nothing was modified or after the template path has mapped the
                    // edits back.
                    await this.NavigationService.PopAsync();
                }
                , 1000));
            }
        }

        private PostOp.Shared.IDoctorFollowupService doctorFollowupServiceV2;
        /// <summary>
        /// Like TemplateServiceV2, this resolves from ObjectContainer on each read while the
        /// backing field is null.
        /// </summary>
        public PostOp.Shared.IDoctorFollowupService DoctorFollowupServiceV2
        {
            get
            {
                return this.doctorFollowupServiceV2 ?? ObjectContainer.Resolve<PostOp.Shared.IDoctorFollowupService>();
            }
        }
    }
}
