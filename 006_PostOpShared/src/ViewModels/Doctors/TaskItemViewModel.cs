/*
 * Edits one follow-up task item, its answer options, an optional scale and an optional reminder.
 * Init receives the original TaskItem: an existing item is edited as an AutoMapper copy, while a
 * new item is edited in place. Property-change handlers set TaskItem.IsModify on any edit.
 * SaveOrUpdateCommand validates the title, then takes one of three paths: it appends a new item to
 * the parent's Items, sends the serialized item to the follow-up service when opened with a task
 * detail id, or maps the edited copy back onto the original. Answer options follow the same
 * pattern through EditAnswerItem, OrgAnswerItem and SaveAnswerItem, and two integer properties
 * translate widget and level strings into indices for binding.
 */
using System;
using System.Windows.Input;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;

using AutoMapper;
using Newtonsoft.Json;
using Mirolor.XCore.Services;
using Mirolor.XCore.Mvvm;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// Callers must run Init before using the commands or the index properties, because almost
    /// every member reads TaskItem without a null check.
    /// </summary>
    public class TaskItemViewModel : BaseViewModel
    {
        //项目逻辑相关属性

        /// <summary>
        /// 编辑项目对应选项添加,修改，删除等修改的属性
        /// </summary>
        private AnswerItem editAnswerItem;
        /// <summary>
        /// 编辑项目对应选项添加,修改，删除等对原始级别的修改
        /// </summary>
        public AnswerItem EditAnswerItem
        {
            get { return editAnswerItem; }
            set
            {
                if (editAnswerItem == value)
                    return;

                editAnswerItem = value;
                // The change is raised for EidtAnswerItemLevel because its getter reads
                // EditAnswerItem.Level, so assigning a new edit item has to refresh that binding
                // as well.
                this.OnPropertyChanged("EidtAnswerItemLevel");
                this.OnPropertyChanged("EditAnswerItem");
                // While this handler is attached, any edit to the option flags both the option and
                // TaskItem as modified; SaveAnswerItem and CancelAnswerItem detach it, and this
                // setter does not detach it from the previous item.
                if (editAnswerItem != null)
                    editAnswerItem.PropertyChanged += SubItem_PropertyChanged;
            }
        }
        /// <summary>
        /// 项目
        /// </summary>
        private TaskItem taskItem;
        /// <summary>
        /// 项目
        /// </summary>
        public TaskItem TaskItem
        {
            get { return taskItem; }
            set
            {
                if (taskItem == value)
                    return;

                taskItem = value;
                // TaskItemWidget is computed from TaskItem.Widget, so replacing the item must also
                // refresh the widget index.
                this.OnPropertyChanged("TaskItemWidget");
                this.OnPropertyChanged("TaskItem");
            }
        }

        /// <summary>
        /// 是否存在任务项
        /// </summary>
        private bool isTaskItemInstance = false;
        /// <summary>
        /// 是否存在任务项
        /// </summary>
        public bool IsTaskItemInstance
        {
            get { return isTaskItemInstance; }
            set
            {
                if (isTaskItemInstance == value)
                    return;

                isTaskItemInstance = value;
                this.OnPropertyChanged("IsTaskItemInstance");
            }
        }

        /// <summary>
        /// 原有答案
        /// </summary>
        private AnswerItem orgAnswerItem;
        /// <summary>
        /// 原有答案
        /// </summary>
        public AnswerItem OrgAnswerItem
        {
            get { return orgAnswerItem; }
            set
            {
                if (orgAnswerItem == value)
                    return;

                orgAnswerItem = value;
                this.OnPropertyChanged("OrgAnswerItem");
            }
        }

        /// <summary>
        /// 原始项目
        /// </summary>
        private TaskItem orgTaskItem;
        /// <summary>
        /// 原始项目
        /// </summary>
        public TaskItem OrgTaskItem
        {
            get { return orgTaskItem; }
            set
            {
                if (orgTaskItem == value)
                    return;

                orgTaskItem = value;
                this.OnPropertyChanged("OrgTaskItem");
            }
        }

        /// <summary>
        /// 选择的量表
        /// </summary>
        private Scale selectedScale = null;
        /// <summary>
        /// 选择的量表
        /// </summary>
        public Scale SelectedScale
        {
            get { return selectedScale; }
            set
            {
                if (selectedScale == value)
                    return;

                selectedScale = value;
                this.OnPropertyChanged("SelectedScale");
                // Picking a scale overwrites the item title with the scale name, so TaskItem must
                // already be set before a non-null scale is assigned; the two-argument Init calls
                // Init(arg1) first for that reason.
                if (selectedScale != null)
                {
                    TaskItem.Title = selectedScale.Name;
                }
            }
        }

        /// <summary>
        /// 项目对应的提醒有关的数据
        /// </summary>
        private ReminderItemViewModel reminderItemViewModel = null;
        /// <summary>
        /// 项目对应的提醒有关的数据
        /// </summary>
        public ReminderItemViewModel ReminderItemViewModel
        {
            get { return reminderItemViewModel; }
            set
            {
                if (reminderItemViewModel == value)
                    return;

                reminderItemViewModel = value;
                this.OnPropertyChanged("ReminderItemViewModel");
            }
        }

        /// <summary>
        /// 选项命令
        /// </summary>
        private ICommand answerItemCommand;
        /// <summary>
        /// 选项命令
        /// </summary>
        public ICommand AnswerItemCommand
        {
            get { return answerItemCommand; }
            set
            {
                if (answerItemCommand == value)
                    return;

                answerItemCommand = value;
                this.OnPropertyChanged("AnswerItemCommand");
            }
        }

        /// <summary>
        /// 添加答案项
        /// </summary>
        private ICommand addAnswerItemCommand;
        /// <summary>
        /// 添加答案项
        /// </summary>
        public ICommand AddAnswerItemCommand
        {
            get { return addAnswerItemCommand; }
            set
            {
                if (addAnswerItemCommand == value)
                    return;

                addAnswerItemCommand = value;
                this.OnPropertyChanged("AddAnswerItemCommand");
            }
        }


        /// <summary>
        /// 保存或修改医嘱
        /// </summary>
        private ICommand saveOrUpdateCommand;
        /// <summary>
        /// 保存或修改医嘱
        /// </summary>
        public ICommand SaveOrUpdateCommand
        {
            get
            {
                // The command is created on first read and then cached, so every later read
                // returns the same instance.
                return saveOrUpdateCommand ?? (saveOrUpdateCommand = new Command(async t =>
                {
                    if (string.IsNullOrEmpty(TaskItem.Title))
                    {
                        DialogService.Toast("项目标题不能为空", 3);
                        return;
                    }

                    // The length check applies only to the medical and examination categories: a
                    // 99-character title passes, and a title of 100 or more characters is
                    // rejected.
                    if (TaskItem.Parent.Category == "medical" || TaskItem.Parent.Category == "examination")
                    {
                        if (TaskItem.Title.Length > 99)
                        {
                            DialogService.Toast("项目标题不能大于100个字符", 3);
                            return;
                        }
                    }

                    //拿到修改过的提醒项目数据数据
                    if (ReminderItemViewModel != null)
                    {
                        // When the reminder editor reports failure, the save stops here, before
                        // any handler is detached or any list is changed.
                        if (!ReminderItemViewModel.UpdataReminders())
                            return;

                        // While the reminder toggle is on, TaskItem_PropertyChanged has attached
                        // SubItem_PropertyChanged to EditReminderItem, so it is detached here
                        // before leaving.
                        if (TaskItem.IsReminderChanged)
                            ReminderItemViewModel.EditReminderItem.PropertyChanged -= SubItem_PropertyChanged;
                    }

                    // The handlers are detached before the IsNewItem and IsModify flags are
                    // written; otherwise setting IsNewItem to false would raise a change and set
                    // IsModify back to true.
                    TaskItem.PropertyChanged -= TaskItem_PropertyChanged;
                    if (TaskItem.Guides != null)
                    {
                        TaskItem.Guides.PropertyChanged -= TaskItem_PropertyChanged;
                    }

                    if (TaskItem.IsNewItem)
                    {
                        // Titles are compared with exact string equality against every sibling in
                        // the parent's Items.
                        if (TaskItem.Parent.Items.FirstOrDefault(c => c.Title == TaskItem.Title) != null)
                        {
                            DialogService.Toast("已经存在标题为 " + TaskItem.Title + " 的项目,请输入其它的标题", 3);
                            return;
                        }
                        // For a new item Init made TaskItem and OrgTaskItem the same instance, so
                        // the edited object itself goes into the parent's list, and the parent is
                        // flagged so its own save includes the addition.
                        var itmes = OrgTaskItem.Parent.Items;
                        TaskItem.IsNewItem = false;
                        TaskItem.IsModify = false;
                        itmes.Add(TaskItem);

                        OrgTaskItem.Parent.IsModify = true;
                    }
                    else if (TaskItem.IsModify)
                    {
                        // In instance mode, set by the two-argument Init with an integer, the
                        // whole item is serialized to JSON and sent under TaskDetailId. The page
                        // closes only on success, an exception keeps the user on the page with its
                        // message, and OrgTaskItem is never updated on this path.
                        if (IsTaskItemInstance)
                        {
                            //修改最新版医嘱的项目和调查咨询任务
                            try
                            {
                                var json = JsonConvert.SerializeObject(TaskItem);
                                var result = await DoctorFollowupServiceV2.ModifyTask(TaskDetailId, json);
                                DialogService.Toast(result, 3);
                                await NavigationService.PopAsync();
                            }
                            catch (Exception ex)
                            {
                                DialogService.Toast(ex.Message, 3);
                            }
                            return;
                        }
                        // The duplicate check runs only when the title has changed, so an
                        // unchanged title does not collide with the original entry it came from.
                        if (TaskItem.Title != OrgTaskItem.Title && OrgTaskItem.Parent.Items.FirstOrDefault(c => c.Title == TaskItem.Title) != null)
                        {
                            DialogService.Toast("已经存在标题为 " + TaskItem.Title + " 的项目,请输入其它的标题", 3);
                            return;
                        }
                        // IsModify is cleared before mapping, so the original receives false.
                        // Map(source, destination) copies onto the existing OrgTaskItem, which
                        // keeps the same object in the parent's list.
                        TaskItem.IsModify = false;
                        Mapper.Map(TaskItem, OrgTaskItem);
                    }


                    // An item that is neither new nor modified reaches this point as well and the
                    // page simply closes.
                    await NavigationService.PopAsync();
                }, 1000));
            }
        }

        private ICommand backCommand;
        public ICommand BackCommand
        {
            get
            {
                return backCommand ?? (backCommand = new Command(async () =>
                 {
                    // Confirmation is asked only for a modified item, and a true result means
                    // discard. An existing item's edits live on the copy, so closing leaves the
                    // original untouched; a new item is never added to the parent's list.
                    if (TaskItem.IsModify == true)
                     {
                        if (await DialogService.ConfirmAsync("是否放弃对该项目的修改？", string.Empty, "放弃修改","继续编辑") == true)
                         {
                             await NavigationService.PopAsync();
                         }
                     }
                     else
                     {
                         await NavigationService.PopAsync();
                     }
                 }));
            }
        }

        /// <summary>
        /// 查看量表
        /// </summary>
        private ICommand seeScaleCommand;
        /// <summary>
        /// 查看量表
        /// </summary>
        public ICommand SeeScaleCommand
        {
            get
            {
                return seeScaleCommand ?? (seeScaleCommand = new Command(
                async t =>
                {

                    if (SelectedScale != null)
                    {
                        // The selected scale is passed as the navigation argument to the viewer.
                        await NavigationService.PushAsync<SeeScaleViewModel, Scale>(SelectedScale);
                    }
                    else
                    {
                        DialogService.ShowError("没有选择要查看的量表", 3);
                    }
                }
                , 1000));
            }
        }

        /// <summary>
        /// 选择量表
        /// </summary>
        private ICommand selectScaleCommand;
        /// <summary>
        /// 选择量表
        /// </summary>
        public ICommand SelectScaleCommand
        {
            get
            {
                return selectScaleCommand ?? (selectScaleCommand = new Command(
                async t =>
                {
                    // An argument that is not a Scale sets SelectedScale to null, which leaves
                    // SysId and the title unchanged. A Scale sets the title through the setter and
                    // its Id here.
                    SelectedScale = t as Scale;
                    if (SelectedScale != null)
                    {
                        TaskItem.SysId = SelectedScale.Id;
                    }
                }
                , 1000));
            }
        }

        /// <summary>
        /// 选项删除
        /// </summary>
        private ICommand answerItemDeleteCommand;
        /// <summary>
        /// 选项删除
        /// </summary>
        public ICommand AnswerItemDeleteCommand
        {
            get
            {
                return answerItemDeleteCommand ?? (answerItemDeleteCommand = new Command(
                async t =>
                {
                var answerItem = t as AnswerItem;

                    // The option is removed only after confirmation, and the item is flagged
                    // modified because the collection change would not raise a TaskItem property
                    // change.
                    if (await DialogService.ConfirmAsync("是否要删除该答案？", "确认信息", "确定", "取消") == true)
                    {
                        var answerItems = TaskItem.AnswerItems;
                        answerItems.Remove(answerItem);

                        TaskItem.IsModify = true;
                    }
                }
                , 1000));
            }
        }
        /// <summary>
        /// 取消编辑修改
        /// </summary>
        public void CancelAnswerItem()
        {
            // Only the handler is detached; values already typed into EditAnswerItem are not
            // reverted here.
            EditAnswerItem.PropertyChanged -= SubItem_PropertyChanged;
        }

        /// <summary>
        /// 保存修改的答案项
        /// </summary>
        public void SaveAnswerItem()
        {
            // The handler is detached first, so the flag writes below do not re-mark the option as
            // modified.
            EditAnswerItem.PropertyChanged -= SubItem_PropertyChanged;

            // A new option is rejected when another option has exactly the same title. The
            // collection is created on demand, the option is added with both flags cleared, and
            // TaskItem is marked modified.
            if (EditAnswerItem.IsNewItem)
            {
                if (TaskItem.AnswerItems != null)
                {
                    if (TaskItem.AnswerItems.FirstOrDefault(c => c.Title == EditAnswerItem.Title) != null)
                    {
                        DialogService.Toast("已经存在该答案,请重新输入不同的答案", 3);
                        return;
                    }
                }
                EditAnswerItem.IsModify = false;
                EditAnswerItem.IsNewItem = false;
                if (TaskItem.AnswerItems == null)
                {
                    TaskItem.AnswerItems = new ObservableCollection<AnswerItem>();
                }
                TaskItem.AnswerItems.Add(EditAnswerItem);
                TaskItem.IsModify = true;
            }
            else if (EditAnswerItem.IsModify)
            {
                // OrgAnswerItem holds the title from before the edit, so CopyEditAnswerItem must
                // have run; a title that is left unchanged skips the duplicate check.
                if (EditAnswerItem.Title != OrgAnswerItem.Title)
                {
                    if (TaskItem.AnswerItems.FirstOrDefault(c => c.Title == EditAnswerItem.Title) != null)
                    {
                        DialogService.Toast("已经存在该答案,请重新输入不同的答案", 3);
                        return;
                    }
                }
                EditAnswerItem.IsModify = false;
                // The edited values, with IsModify already false, are copied onto OrgAnswerItem,
                // the snapshot made by CopyEditAnswerItem.
                Mapper.Map(EditAnswerItem, OrgAnswerItem);

                TaskItem.IsModify = true;
            }
        }

        /// <summary>
        /// 复制一份用于修改数据
        /// </summary>
        public void CopyEditAnswerItem()
        {
            // The snapshot is a new AnswerItem mapped from EditAnswerItem. It supplies the
            // pre-edit title and is the target of the later Map in SaveAnswerItem.
            OrgAnswerItem = Mapper.Map<AnswerItem>(EditAnswerItem);
        }

        /// <summary>
        /// 项目的类型
        /// </summary>
        public int TaskItemWidget
        {
            get
            {
                // The index is 0 for radio, 1 for checkbox and 2 for input, and any other or null
                // widget also reads as 0. Example: with Widget "input" the getter returns 2, and
                // assigning 1 writes "checkbox".
                if (TaskItem.Widget == "radio")
                {
                    return 0;
                }
                else if (TaskItem.Widget == "checkbox")
                {
                    return 1;
                }
                else if (TaskItem.Widget == "input")
                {
                    return 2;
                }
                return 0;
            }
            set
            {
                // The comparison goes through the getter, so assigning 0 to an unknown widget
                // returns early and keeps that string; values outside 0 to 2 change nothing but
                // still raise the change.
                if (TaskItemWidget == value)
                {
                    return;
                }

                if (value == 0)
                {
                    TaskItem.Widget = "radio";
                }
                else if (value == 1)
                {
                    TaskItem.Widget = "checkbox";
                }
                else if (value == 2)
                {
                    TaskItem.Widget = "input";
                }

                this.OnPropertyChanged("TaskItemWidget");
            }
        }

        /// <summary>
        /// 编辑选项等级
        /// </summary>
        public int EidtAnswerItemLevel
        {
            get
            {
                // The index is 1 for green, 2 for yellow, 3 for red and 0 for anything else;
                // setting 0 writes an empty string. EditAnswerItem must be non-null, because its
                // setter raises this property.
                if (EditAnswerItem.Level == "green")
                {
                    return 1;
                }
                else if (EditAnswerItem.Level == "yellow")
                {
                    return 2;
                }
                else if (EditAnswerItem.Level == "red")
                {
                    return 3;
                }

                return 0;
            }
            set
            {
                if (EidtAnswerItemLevel == value)
                {
                    return;
                }

                if (value == 0)
                {
                    EditAnswerItem.Level = string.Empty;
                }
                else if (value == 1)
                {
                    EditAnswerItem.Level = "green";
                }
                else if (value == 2)
                {
                    EditAnswerItem.Level = "yellow";
                }
                else if (value == 3)
                {
                    EditAnswerItem.Level = "red";
                }

                this.OnPropertyChanged("EidtAnswerItemLevel");
            }
        }

        /// <summary>
        /// The parent's Template is copied onto the original before any copy is made, so the edited
        /// copy carries it too.
        /// </summary>
        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);

            OrgTaskItem = arg as TaskItem;
            if (OrgTaskItem != null && OrgTaskItem.Parent != null)
            {
                OrgTaskItem.Template = OrgTaskItem.Parent.Template;
            }

            if (OrgTaskItem != null)
            {
                if (!OrgTaskItem.IsNewItem)
                {
                    // Long titles are shortened for the page header: a 10-character title becomes
                    // its first 7 characters plus "...", while a title of exactly 7 characters is
                    // shown whole.
                    if (OrgTaskItem.Title.Length > 7)
                    {
                        Title = OrgTaskItem.Title.Substring(0, 7) + "...";
                    }
                    else
                    {
                        Title = OrgTaskItem.Title;
                    }

                    // An existing item is edited as a mapped copy, so changes reach the original
                    // only through Mapper.Map in SaveOrUpdateCommand.
                    TaskItem = Mapper.Map<TaskItem>(OrgTaskItem);
                }
                else
                {
                    Title = "新建项目";
                    // A new item is edited in place, because SaveOrUpdateCommand adds this very
                    // instance to the parent's list.
                    TaskItem = OrgTaskItem;
                }

                if (OrgTaskItem.HasReminders)
                {
                    //注册child项目数据已修改项，判断已创建的信息是否有修改
                    ReminderItemViewModel = new ReminderItemViewModel(TaskItem);
                }
                // The handlers are attached only after TaskItem has been assigned, so the Init
                // assignments themselves do not mark the item modified.
                TaskItem.PropertyChanged += TaskItem_PropertyChanged;
                if (TaskItem.Guides != null)
                {
                    TaskItem.Guides.PropertyChanged += TaskItem_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// An Int32 second argument switches on instance mode and becomes TaskDetailId through
        /// ToString and Parse. A List&lt;Scale&gt; supplies the choices and preselects the scale
        /// whose name equals the current title.
        /// </summary>
        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            Init(arg1);

            if(arg2 is Int32)
            {
                IsTaskItemInstance = true;
                TaskDetailId = Int32.Parse(arg2.ToString());
            }
            else if (arg2 is List<Scale>)
            {
                Scales = arg2 as List<Scale>;
                SelectedScale = Scales.Find(c => c.Name == TaskItem.Title);
            }
        }

        private List<Scale> scales;
        public List<Scale> Scales
        {
            get { return scales; }
            set
            {
                if (scales == value)
                {
                    return;
                }

                scales = value;
                this.OnPropertyChanged("Scales");
            }
        }

        private int taskDetailId;
        public int TaskDetailId
        {
            get { return taskDetailId; }
            set
            {
                if (taskDetailId == value)
                {
                    return;
                }

                taskDetailId = value;
                this.OnPropertyChanged("TaskDetailId");
            }
        }


        private IDoctorFollowupService doctorFollowupServiceV2 = null;
        public IDoctorFollowupService DoctorFollowupServiceV2
        {
            // The backing field is never assigned in this class, so each read resolves the service
            // from the container.
            get { return doctorFollowupServiceV2 ?? Mirolor.XCore.ObjectContainer.Resolve<IDoctorFollowupService>(); }
        }


        /// <summary>
        /// 处理任务的状态改变
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">状态变化类型</param>
        void TaskItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any change except IsModify marks the item modified; excluding IsModify stops the
            // handler from reacting to its own write.
            if (e.PropertyName != "IsModify")
                TaskItem.IsModify = true;

            // 项目提醒修改
            //判断是否点击添加或移除提醒按钮
            if (e.PropertyName == "IsReminderChanged")
            {
                // The reminder editor exists only when the item had reminders at Init, so a toggle
                // without it changes nothing here.
                if (ReminderItemViewModel == null)
                    return;
                //注册值变化事件或移除值变化事件
                if (TaskItem.IsReminderChanged)
                {
                    // The handler is attached when reminders are switched on and detached when
                    // they are switched off. The delegates built from the same method and target
                    // compare equal, so the removal matches the earlier addition.
                    ReminderItemViewModel.EditReminderItem.PropertyChanged += new PropertyChangedEventHandler(SubItem_PropertyChanged);
                }
                else
                {
                    ReminderItemViewModel.EditReminderItem.PropertyChanged -= new PropertyChangedEventHandler(SubItem_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// 处理子属性对象的状态改变
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">状态变化类型</param>
        void SubItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to IsModify itself are ignored, for the same reason as in
            // TaskItem_PropertyChanged.
            if (e.PropertyName != "IsModify")
            {
                // A sender that is a BaseItem is flagged itself, and TaskItem is flagged whatever
                // the sender's type.
                var baseItem = sender as BaseItem;
                if(baseItem!=null)
                {
                    baseItem.IsModify = true;
                }
                TaskItem.IsModify = true;
            }
        }
    }
}
