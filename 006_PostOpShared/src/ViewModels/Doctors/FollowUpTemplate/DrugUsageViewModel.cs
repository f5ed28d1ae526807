/*
 * A view model edits one medication task item: Init fills the picker lists from the medication
 * catalog, parses the item's comma-joined Usage and Duration strings into picker selections, and
 * starts watching the item for edits. The picker commands write each selection back into those
 * strings. SaveCommand validates the item, resolves its category and builds the Display text. It
 * then either adds a new item to its parent or copies the edited fields onto the original item.
 * BackCommand asks for confirmation before leaving when the item is marked modified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using PostOp.Shared.Models;
using Mirolor.XCore;
using System.Windows.Input;
using Mirolor.XCore.Services;

namespace PostOp.Shared.ViewModels.Doctors.FollowUpTemplate
{
	public class DrugUsageViewModel : Mirolor.XCore.Mvvm.BaseViewModel
	{
		/// <summary>
		/// The item passed in by the caller; for an existing item it is only written to on save,
		/// while edits go to the copy in TaskItem.
		/// </summary>
		private TaskItem orginTaskItem;
		private Medication medication;

		public DrugUsageViewModel()
		{
			this.UsageList1 = new List<PickerData>();
			this.UsageList2 = new List<PickerData>();
			this.TimesList = new List<PickerData>();
			this.TimeUnitList = new List<PickerData>();			
		}

		/// <summary>
		/// Expects arg1 to be the Medication catalog and arg2 the TaskItem to edit; a value of
		/// another type leaves the field null.
		/// </summary>
		public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2)
		{
			base.Init(arg1, arg2);			
			this.medication = arg1 as Medication;
			this.orginTaskItem = arg2 as TaskItem;

			Mapper.CreateMap<TaskItem, TaskItem>();

			// A new item is edited in place; an existing item is edited through a mapped copy, so
			// leaving without saving leaves the original unchanged.
			if (this.orginTaskItem.IsNewItem)
				this.TaskItem = orginTaskItem;
			else
				this.TaskItem = Mapper.Map<TaskItem, TaskItem>(this.orginTaskItem);

			this.Title = this.TaskItem.IsNewItem ? "增加药品" : this.TaskItem.Title;

			foreach (var tm in this.medication.Usage.Times)
				this.UsageList1.Add(new PickerData { Name = tm, Code = tm });

			foreach (var f in this.medication.Usage.Frequencies)
				this.UsageList2.Add(new PickerData { Name = f, Code = f });

			// The count picker holds the whole numbers 1 to 30, 30 entries in all.
			for (int i = 1; i < 31; i++)
				this.TimesList.Add(new PickerData{Name = i.ToString(), Code = i.ToString()});

			if (string.IsNullOrEmpty(this.TaskItem.Usage))
				this.TaskItem.Usage = ",";

			// Ensures at least one comma so that Split yields two parts and usages[1] exists, e.g.
			// an empty value becomes "," and splits to two empty strings, while "x" becomes "x,"
			// and splits to "x" and "".
			if (!this.TaskItem.Usage.Contains(","))
				this.TaskItem.Usage = this.TaskItem.Usage + ",";

			var usages = this.TaskItem.Usage.Split(new[] { "," }, StringSplitOptions.None);

			//药品用法																
			this.SelectedUsage1 = this.UsageList1.FirstOrDefault(u => u.Name == usages[0]);

			// A stored value not found in the catalog list falls back to the first entry.
			if (this.SelectedUsage1 == null)
				this.SelectedUsage1 = this.UsageList1[0];

			this.SelectedUsage2 = this.UsageList2.FirstOrDefault(u => u.Name == usages[1]);
			if (this.SelectedUsage2 == null)
				this.SelectedUsage2 = this.UsageList2[0];

            if(SelectedUsage1 != null && SelectedUsage2 != null)
			    this.TaskItem.Usage = SelectedUsage1 + "," + SelectedUsage2;

			//药品用量
			this.TimeUnitList.Add(new PickerData { Name = "天", Code = "day" });
			this.TimeUnitList.Add(new PickerData { Name = "周", Code = "week" });
			this.TimeUnitList.Add(new PickerData { Name = "月", Code = "month" });
			this.TimeUnitList.Add(new PickerData { Name = "年", Code = "year" });

			if (string.IsNullOrEmpty(this.TaskItem.Duration))
				this.TaskItem.Duration = ",";

			if (!this.TaskItem.Duration.Contains(","))
				this.TaskItem.Duration = this.TaskItem.Duration + ",";

			// Duration stores the count name and the unit code, e.g. "7,week" selects count "7"
			// and the week unit; an unknown count or unit falls back to 1 or to the first unit.
			var durations = this.TaskItem.Duration.Split(new[] { "," }, StringSplitOptions.None);

			//药品用量
			this.SelectedTime = this.TimesList.FirstOrDefault(t => t.Name == durations[0]);
			if (this.SelectedTime == null)
				this.SelectedTime = this.TimesList[0];

			this.SelectedTimeUnit = this.TimeUnitList.FirstOrDefault(t => t.Code == durations[1]);
			if (this.SelectedTimeUnit == null)
				this.SelectedTimeUnit = this.TimeUnitList[0];

			if (this.SelectedTime != null && this.SelectedTimeUnit != null)
				this.TaskItem.Duration = this.SelectedTime + "," + this.SelectedTimeUnit.Code;

			// Subscribed only after the normalizing writes above, so these writes do not mark the
			// item as modified.
			this.TaskItem.PropertyChanged += this.TaskItemPropertyChanged;
		}

		PickerData selectedUsage1;
		/// <summary>
		/// 用药频率（日）
		/// </summary>
		public PickerData SelectedUsage1
		{
			get { return selectedUsage1; }
			set
			{
				if (selectedUsage1 == value)
					return;
				selectedUsage1 = value;
				// Raising change notices for the command properties makes bindings read those
				// commands again.
				OnPropertyChanged(nameof(Usage1SelectedCommand));
				OnPropertyChanged(nameof(Usage2SelectedCommand));
				OnPropertyChanged(nameof(SelectedUsage1));
			}
		}

		PickerData selectedUsage2;
		/// <summary>
		/// 用药频率（时）
		/// </summary>
		public PickerData SelectedUsage2
		{
			get { return selectedUsage2; }
			set
			{
				if (selectedUsage2 == value)
					return;
				selectedUsage2 = value;

				OnPropertyChanged(nameof(Usage1SelectedCommand));
				OnPropertyChanged(nameof(Usage2SelectedCommand));
				OnPropertyChanged(nameof(SelectedUsage2));
			}
		}

		List<PickerData> usageList1;
		public List<PickerData> UsageList1
		{
			get { return usageList1; }
			set
			{
				if (usageList1 == value)
					return;
				usageList1 = value;
				OnPropertyChanged(nameof(UsageList1));
			}
		}

		List<PickerData> usageList2;
		public List<PickerData> UsageList2
		{
			get { return usageList2; }
			set
			{
				if (usageList2 == value)
					return;
				usageList2 = value;
				OnPropertyChanged(nameof(UsageList2));
			}
		}

		PickerData selectedTime;
		/// <summary>
		/// 药品用量（回数）
		/// </summary>
		public PickerData SelectedTime
		{
			get { return selectedTime; }
			set
			{
				if (selectedTime == value)
					return;
				selectedTime = value;

				OnPropertyChanged(nameof(SelectTimeNumberCommand));
				OnPropertyChanged(nameof(SelectTimeUnitCommand));
				OnPropertyChanged(nameof(SelectedTime));
			}

		}

		PickerData selectedTimeUnit;
		/// <summary>
		/// 药品用量（单位）
		/// </summary>
		public PickerData SelectedTimeUnit
		{
			get { return selectedTimeUnit; }
			set
			{
				if (selectedTimeUnit == value)
					return;
				selectedTimeUnit = value;

				OnPropertyChanged(nameof(SelectTimeNumberCommand));
				OnPropertyChanged(nameof(SelectTimeUnitCommand));
				OnPropertyChanged(nameof(SelectedTimeUnit));
			}
		}

		List<PickerData> timesList;
		public List<PickerData> TimesList
		{
			get { return timesList; }
			set
			{
				if (timesList == value)
					return;
				timesList = value;
				OnPropertyChanged(nameof(TimesList));
			}
		}
		List<PickerData> timeUnitList;
		public List<PickerData> TimeUnitList
		{
			get { return timeUnitList; }
			set
			{
				if (timeUnitList == value)
					return;
				timeUnitList = value;
				OnPropertyChanged(nameof(TimeUnitList));
			}
		}

		/// <summary>
		/// Setting a new item refreshes every picker command binding along with the item itself.
		/// </summary>
		TaskItem taskItem;
		public TaskItem TaskItem
		{
			get { return this.taskItem; }
			set
			{
				if (taskItem == value)
					return;
				taskItem = value;

				OnPropertyChanged(nameof(Usage1SelectedCommand));
				OnPropertyChanged(nameof(Usage2SelectedCommand));
				OnPropertyChanged(nameof(SelectTimeNumberCommand));
				OnPropertyChanged(nameof(SelectTimeUnitCommand));
				OnPropertyChanged(nameof(TaskItem));
			}
		}

		/// <summary>
		/// Only forwards to the base implementation.
		/// </summary>
		public override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);
		}

		/// <summary>
		/// Marks the edited item modified on any property change other than IsModify itself;
		/// BackCommand reads this flag.
		/// </summary>
		void TaskItemPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			var item = sender as TaskItem;
			if (item != null && e.PropertyName != nameof(item.IsModify))
				item.IsModify = true;
		}

		ICommand medicineSelectCommand;
		public ICommand MedicineSelectCommand
		{
			get
			{
				// Opens the drug selector with the catalog and the item under edit; the command is
				// created once and cached.
				return this.medicineSelectCommand ?? (medicineSelectCommand = new Command(async () =>
				{
					await this.NavigationService.PushAsync<DefaultDrugSelectorViewModel,Medication,TaskItem>(medication,TaskItem,true);
				}));
			}
		}

		ICommand saveCommand;
		public ICommand SaveCommand
		{
			get
			{
				return this.saveCommand ?? (saveCommand = new Command(async () =>
				{
					// Checks run in a fixed order and stop at the first empty field with a toast,
					// leaving the item unchanged.
					if (string.IsNullOrEmpty(this.TaskItem.Title))
					{
						this.DialogService.Toast("药品名称必须填写");
						return;
					}
					if (string.IsNullOrEmpty(this.TaskItem.Usage))
					{
						this.DialogService.Toast("药品用法必须填写");
						return;
					}
					if (string.IsNullOrEmpty(this.TaskItem.AmountUsed))
					{
						this.DialogService.Toast("药品用量必须填写");
						return;
					}
					if (string.IsNullOrEmpty(this.TaskItem.Duration))
					{
						this.DialogService.Toast("药品使用持续周期必须填写");
						return;
					}

					// A catalog entry must match both the item's category and its title for the
					// current category to be kept.
					var medicine = this.medication.Medicines.FirstOrDefault(m => m.Category == this.TaskItem.Category && m.Items.Contains(this.TaskItem.Title));
					if (medicine == null)
					{
						// not in medication's list, so it's not default medication
						// so we should clear the default medication's category to empty
						this.TaskItem.Category = string.Empty;
						// and then try to find whether this item is in some category that exists
						foreach (var m in this.medication.Medicines)
							if (m.Items.Contains(this.TaskItem.Title))
								this.TaskItem.Category = m.Category;
						if (string.IsNullOrEmpty(this.TaskItem.Category))
							this.TaskItem.Category = Medicine.CustomCategoryName;
					}

					// Builds the summary from usage, amount and duration; in the duration the
					// comma is removed and each unit code is replaced by its display name, so
					// "7,week" becomes 7 followed by the week name.
					this.TaskItem.Display = this.TaskItem.Usage + ",每次" + this.TaskItem.AmountUsed + ",持续" + this.TaskItem.Duration.Replace(",", string.Empty).Replace("year", "年").Replace("day", "天").Replace("month", "月").Replace("week", "周");

					// The branch tests the original item because TaskItem is that same object only
					// for new items.
					if (this.orginTaskItem.IsNewItem)
					{
						// The item is stored as a saved, unmodified child; the parent is flagged
						// modified instead, and the handler is removed before the item leaves this
						// view model.
						this.TaskItem.IsNewItem = false;
						this.TaskItem.IsModify = false;
						this.TaskItem.Parent.IsModify = true;
						this.TaskItem.PropertyChanged -= this.TaskItemPropertyChanged;
						this.TaskItem.Parent.Items.Add(this.TaskItem);
					}
					else
					{
						// Only these six fields are copied back; any other change made on the copy
						// is dropped.
						this.orginTaskItem.Title = this.TaskItem.Title;
						this.orginTaskItem.Category = this.TaskItem.Category;
						this.orginTaskItem.Usage = this.TaskItem.Usage;
						this.orginTaskItem.AmountUsed = this.TaskItem.AmountUsed;
						this.orginTaskItem.Duration = this.TaskItem.Duration;
						this.orginTaskItem.Display = this.TaskItem.Display;
					}

					await this.NavigationService.PopAsync(true);
				}));
			}
		}

		ICommand usage1SelectedCommand;
		public ICommand Usage1SelectedCommand
		{
			get
			{
				return this.usage1SelectedCommand ?? (usage1SelectedCommand = new Command(t =>
				{
					// The stored Usage is rebuilt from both selections' names, so both must be
					// set; Init ensures this through its fallbacks.
					this.SelectedUsage1 = t as PickerData;					
					this.TaskItem.Usage = this.SelectedUsage1.Name + "," + this.SelectedUsage2.Name;
				}, 1000));
			}
		}

		ICommand usage2SelectedCommand;
		public ICommand Usage2SelectedCommand
		{
			get
			{
				return this.usage2SelectedCommand ?? (usage2SelectedCommand = new Command(t =>
				{
					// Same rebuild as Usage1SelectedCommand, triggered from the second picker.
					this.SelectedUsage2 = t as PickerData;
					this.TaskItem.Usage = this.SelectedUsage1.Name + "," + this.SelectedUsage2.Name;
				}, 1000));
			}
		}

		ICommand selectTimeNumberCommand;
		public ICommand SelectTimeNumberCommand
		{
			get
			{
				return this.selectTimeNumberCommand ?? (selectTimeNumberCommand = new Command(t =>
				{
					this.SelectedTime = t as PickerData;
					// Duration pairs the count's name with the unit's code, the format that Init
					// parses and that Save expands for display.
					this.TaskItem.Duration = this.SelectedTime.Name + "," + this.SelectedTimeUnit.Code;
				}, 1000));
			}
		}

		ICommand selectTimeUnitCommand;
		public ICommand SelectTimeUnitCommand
		{
			get
			{
				return this.selectTimeUnitCommand ?? (selectTimeUnitCommand = new Command(t =>
				{
					// Same rebuild as SelectTimeNumberCommand, triggered from the unit picker.
					this.SelectedTimeUnit = t as PickerData;
					this.TaskItem.Duration = this.SelectedTime.Name + "," + this.SelectedTimeUnit.Code;
				}, 1000));
			}
		}


		ICommand backCommand;
		public ICommand BackCommand
		{
			get
			{
				return this.backCommand ?? (backCommand = new Command(async () =>
				{
					// Unmodified items pop at once; modified ones pop only when the confirm dialog
					// returns true.
					if (this.TaskItem.IsModify)
					{
						var result = await this.DialogService.ConfirmAsync("是否放弃对该项目的修改？", string.Empty, "放弃修改", "继续编辑");
						if (result)
							await this.NavigationService.PopAsync(true);
					}
					else {
						await this.NavigationService.PopAsync(true);
					}
				}));
			}
		}
	}

	/// <summary>
	/// Declares a view model with no members of its own beyond an empty constructor.
	/// </summary>
	public class EditReminderViewModel : Mirolor.XCore.Mvvm.BaseViewModel
	{
		public EditReminderViewModel()
		{
		}
	}
}
