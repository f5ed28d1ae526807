/*
 * Backs an editor for one reminder attached to a HasReminderItem, exposing picker lists, selected
 * picker items and commands that rewrite fields of a single ReminderItem, EditReminderItem. That
 * item is taken lazily from the first entry of HasReminderItem.Reminders or created as a new item
 * of Type "once", so edits made here change the reminder instance the owner already holds. The
 * picker commands rewrite the comma-separated "number,unit" strings in Start, Interval and
 * Duration. Any change to the item other than Display rebuilds its Display text through
 * editReminderItem_PropertyChanged. The overridden OnPropertyChanged keeps Duration and StartTime
 * in step with the item, and UpdataReminders validates the result and either writes it back to the
 * owner or restores the system reminders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using Mirolor.XCore.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
	public class ReminderItemViewModel : BaseViewModel
    {
        /// <summary>
        /// Every picker list is built before EditReminderItem is first used, because SetInterval
        /// and SetStart look up entries in DurationNumberList, NumberList and UnitList. Reading
        /// EditReminderItem here also runs its lazy getter, so the editReminderItem field is set
        /// before any command that reads the field directly can run.
        /// </summary>
        public ReminderItemViewModel (HasReminderItem item)
            : base()
        {
            HasReminderItem = item;
            // Each command getter creates and caches its Command on first read, so adding them
            // here builds them all and hands the instances to the inherited commands list.
            commands.Add (SelectCustomReminderTypeCommand);
            commands.Add (SelectCustomReminderTypeNumberCommand);
            commands.Add (SelectCustomReminderUnitCommand);
            commands.Add(SelectedStartNumberCommand);
            commands.Add(SelectedStartUnitCommand);
            commands.Add(SelectIntervalNumberCommand);
            commands.Add(SelectIntervalCommand);
            // Preset repeat frequencies; each Code uses the same "number,unit" form as Duration,
            // and the first entry has no Code at all.
            ReminderTypes = new List<PickerData> {
                new PickerData { Name = "从不" },
                new PickerData { Name = "每周", Code = "1,week"},
                new PickerData { Name = "每2周", Code = "2,week"},
                new PickerData { Name = "每月", Code = "1,month"},
                new PickerData { Name = "每2月", Code = "2,month"},
                new PickerData { Name = "每年", Code = "1,year"},
                new PickerData { Name = "每2年", Code = "2,year",IsNotLastItem = false }
            };
            // Unit codes shared by the start, interval and custom-frequency pickers; every lookup
            // against this list matches on Code.
            UnitList = new List<PickerData> {
                new PickerData { Name = "天", Code = "day"},
                new PickerData { Name = "周", Code = "week"},
                new PickerData { Name = "月", Code = "month"},
                new PickerData { Name = "年", Code = "year"}
            };
            // Numbers 1 to 31 for the start and custom-frequency pickers carry only a Name, so
            // SetStart and SetCustomDuration match them by Name.
            var numberList = new List<PickerData> ();
            for (int i = 1; i < 32; i++) {
                numberList.Add (new PickerData { Name = i.ToString () });
            }
            NumberList = numberList;
            // Interval numbers 1 to 31 carry a Code equal to their Name, plus a final entry with
            // Code "-1", giving 32 entries; SetInterval matches on Code and treats "-1" as a value
            // with no unit part.
            var durations = new List<PickerData> ();
            for (int i = 1; i < 32; i++) {
                durations.Add (new PickerData { Name = i.ToString (), Code = i.ToString () });
            }
            durations.Add (new PickerData { Name = "终身", Code = "-1" });
            DurationNumberList = durations;
            // Day tags 1 to 31; SetOpTime and OneMonthItemClickCommand parse each Name back to an
            // int.
            var oneMonthDays = new List<Tag>();
            for(int i = 1; i < 32; i++){
                oneMonthDays.Add(new Tag{Id = i,Name = i.ToString()});
            }
            OneMonthDays = oneMonthDays;
            // Duration's notification runs through the OnPropertyChanged override, so a non-empty
            // value here also sets Type to "cycle" and refreshes DurationDisplay. A null value
            // equals the initial field, so the setter returns early and Type is left as it is; an
            // empty string goes through and sets Type to "once".
            if (EditReminderItem != null)
            {
                Duration = EditReminderItem.Duration;
            }
            // DurationDisplay is set here when Duration is empty, so it does not stay null.
            if (string.IsNullOrEmpty(Duration))
                UpdataDurationDisplay();
            // Normalises Interval, defaulting it to "1,month", and selects the matching interval
            // pickers.
            SetInterval();
            // firstMonth counts whole 30-day periods since the operation: the cast truncates
            // TotalDays before the integer division, so 95.7 days gives 95 / 30 = 3. Without an
            // operation date it stays 1.
            int firstMonth = 1;
            if(HasReminderItem.Template != null && !string.IsNullOrEmpty (HasReminderItem.Template.OperationDate)){
                var now = DateTime.Now;
                var operationDate = DateTime.Parse(HasReminderItem.Template.OperationDate);
                firstMonth = (int)(now - operationDate).TotalDays / 30;
                // With no Start yet the start defaults to now; setting StartTime makes the
                // override write Start back as a yyyy-MM-dd string.
                if(string.IsNullOrEmpty(EditReminderItem.Start))
                    StartTime = now;
                else if (DateTime.TryParse(EditReminderItem.Start,out now)){
                    StartTime = now;
                }else{
                    // Otherwise Start is read as a "number,unit" offset from the operation date,
                    // so "3,month" gives the operation date plus three months and "2,week" gives
                    // 14 days. Once StartTime is set, the override replaces Start with that
                    // absolute date.
                    try{
                        var times = EditReminderItem.Start.Split(',')[1];
                        var totalTime = int.Parse(EditReminderItem.Start.Split(',')[0]);
                        if(times == "day"){
                            StartTime = operationDate.AddDays(totalTime);
                        }else if(times == "week"){
                            StartTime = operationDate.AddDays(totalTime * 7);
                        }else if(times == "month"){
                            StartTime = operationDate.AddMonths(totalTime);
                        }else if(times == "year"){
                            StartTime = operationDate.AddYears(totalTime);
                        }
                    }
                    catch(Exception){
                        StartTime = DateTime.Now;
                    }
                }
            }else{
                 // Without an operation date, Start keeps its relative form and only the start
                 // pickers are synced to it.
                 SetStart();
            }
            // Offers 25 consecutive months starting at the current offset. For example, firstMonth = 3
            // gives months 3 to 27.
            var afterOneMonths = new List<Tag>();
            for(var i = firstMonth; i < firstMonth + 25; i++){
                afterOneMonths.Add(new Tag { Id = i,Name = i.ToString()});
            }
            AfterOneMonths = afterOneMonths;
        }

        /// <summary>
        /// Writes the edited reminder back to the owner. It returns false only when validation
        /// fails, after showing a toast, and it treats a null Reminders collection as nothing to
        /// save.
        /// </summary>
        public bool UpdataReminders()
        {
            if (HasReminderItem.Reminders == null)
                return true;
            // What is validated depends on Type: a "once" reminder needs at least one selected day
            // or month, and any other type needs both Start and Interval.
            if (HasReminderItem.IsReminderChanged) {
				if (EditReminderItem.Type == "once") {
					if ((EditReminderItem.Day == null || EditReminderItem.Day.Count < 1)
						&& (EditReminderItem.Month == null || EditReminderItem.Month.Count < 1)) {

						DialogService.Toast ("请选择执行时间", 3, null,  MaskType.Clear, true);
						return false;
					}
				} else {
					if (string.IsNullOrEmpty (EditReminderItem.Start)) {
						DialogService.Toast ("请选择重复的开始时间", 3, null, MaskType.Clear, true);
						return false;
					}
					if(string.IsNullOrEmpty(EditReminderItem.Interval)) {
						DialogService.Toast ("请选择重复的执行时间", 3, null,  MaskType.Clear, true);
						return false;
					}
				}

                // Display is rebuilt before saving. The owner's list is then replaced with a fresh
                // collection holding only EditReminderItem, so any other reminders it held are
                // dropped.
                UpdataReminderDisplay();
                HasReminderItem.Reminders = new System.Collections.ObjectModel.ObservableCollection<ReminderItem> { EditReminderItem };
                return true;
            }
            // When nothing changed, the owner's reminders are reset from SysReminders, each mapped
            // by AutoMapper into a new ReminderItem rather than reusing the SysReminders
            // instances.
            var newReminders = new System.Collections.ObjectModel.ObservableCollection<ReminderItem>();
            foreach (var reminder in HasReminderItem.SysReminders)
            {
                var newReminder = AutoMapper.Mapper.Map<ReminderItem>(reminder);
                newReminders.Add(newReminder);
            }
            HasReminderItem.Reminders = newReminders;
            return true;
        }
        #region 更改提醒的时间 start

        /// <summary>
        /// Absolute start date; assigning it is what converts Start to a date string, through the
        /// OnPropertyChanged override.
        /// </summary>
        DateTime? startTime;
        public DateTime? StartTime
        {
            get
            {
                return startTime;
            }
            set
            {
                if (Equals(startTime, value)) { return; }
                startTime = value;
                OnPropertyChanged("StartTime");

            }
        }
        /// <summary>
        /// Set to true by SelectCustomReminderTypeCommand; nothing in this class sets it back to
        /// false.
        /// </summary>
        bool isCustomReminderType;
        public bool IsCustomReminderType
        {
            get
            {
                return isCustomReminderType;
            }
            set
            {
                if (isCustomReminderType == value) { return; }
                isCustomReminderType = value;
                OnPropertyChanged("IsCustomReminderType");
            }
        }
        List<PickerData> reminderTypes;
        public List<PickerData> ReminderTypes
        {
            get
            {
                return reminderTypes;
            }
            set
            {
                if (reminderTypes == value) { return; }
                reminderTypes = value;
                // The command getter returns the same cached instance, so this extra notification
                // only makes listeners re-read the property.
                OnPropertyChanged("SelectCustomReminderTypeCommand");
                OnPropertyChanged("ReminderTypes");
            }
        }
        HasReminderItem hasReminderItem;
        public HasReminderItem HasReminderItem
        {
            get
            {
                return hasReminderItem;
            }
            // Replacing the owner raises notifications for EditReminderItem and the commands that
            // edit it, so bound views re-read them.
            set
            {
                if (hasReminderItem == value) { return; }
                hasReminderItem = value;
                OnPropertyChanged("EditReminderItem");
                OnPropertyChanged("SelectedStartNumberCommand");
                OnPropertyChanged("SelectedStartUnitCommand");
                OnPropertyChanged("SelectIntervalNumberCommand");
                OnPropertyChanged("SelectIntervalCommand");
                OnPropertyChanged("OneMonthItemClickCommand");
                OnPropertyChanged("AfterOneMonthsItemClickCommand");
                OnPropertyChanged("HasReminderItem");
            }
        }
        /// <summary>
        /// Frequency text built by UpdataDurationDisplay; UpdataReminderDisplay inserts it into the
        /// Display text of cycle reminders.
        /// </summary>
        string durationDisplay;
        public string DurationDisplay
        {
            get
            {
                return durationDisplay;
            }
            set
            {
                if (string.Equals(durationDisplay, value, StringComparison.Ordinal))
                { return; }
                durationDisplay = value;
                OnPropertyChanged("EditReminderItem");
                OnPropertyChanged("SelectedStartNumberCommand");
                OnPropertyChanged("SelectedStartUnitCommand");
                OnPropertyChanged("SelectIntervalNumberCommand");
                OnPropertyChanged("SelectIntervalCommand");
                OnPropertyChanged("OneMonthItemClickCommand");
                OnPropertyChanged("AfterOneMonthsItemClickCommand");
                OnPropertyChanged("DurationDisplay");
            }
        }
        List<PickerData> numberList;
        public List<PickerData> NumberList
        {
            get
            {
                return numberList;
            }
            set
            {
                if (numberList == value) { return; }
                numberList = value;
                OnPropertyChanged("SelectCustomReminderTypeCommand");
                OnPropertyChanged("NumberList");

            }
        }
        List<PickerData> durationNumberList;
        public List<PickerData> DurationNumberList
        {
            get
            {
                return durationNumberList;
            }
            set
            {
                if (durationNumberList == value) { return; }
                durationNumberList = value;
                OnPropertyChanged("DurationNumberList");
            }
        }
        /// <summary>
        /// Unit list for the interval: null while Interval is "-1", and otherwise the same instance
        /// as UnitList, so SelectedIntervalUnit always refers to an UnitList entry.
        /// </summary>
        List<PickerData> durationUnitList;
        public List<PickerData> DurationUnitList
        {
            get
            {
                return durationUnitList;
            }
            set
            {
                if (durationUnitList == value) { return; }
                durationUnitList = value;
                OnPropertyChanged("SelectIntervalNumberCommand");
                OnPropertyChanged("DurationUnitList");
            }
        }
            List<PickerData> unitList;
        public List<PickerData> UnitList
        {
            get
            {
                return unitList;
            }
            set
            {
                if (unitList == value) { return; }
                unitList = value;
                OnPropertyChanged("SelectIntervalNumberCommand");
                OnPropertyChanged("SelectCustomReminderTypeCommand");
                OnPropertyChanged("UnitList");
            }
        }
        List<Tag> oneMonthDays;
        public List<Tag> OneMonthDays
        {
            get
            {
                return oneMonthDays;
            }
            set
            {
                if(oneMonthDays == value)
                    return;
                oneMonthDays = value;
                OnPropertyChanged("OneMonthDays");
            }
        }
        /// <summary>
        /// Month tags built in the constructor from firstMonth onward; SetOpTime marks those
        /// already listed in the item's Month.
        /// </summary>
        List<Tag> afterOneMonths;
        public List<Tag> AfterOneMonths
        {
            get
            {
                return afterOneMonths;
            }
            set
            {
                if(afterOneMonths == value)
                    return;
                afterOneMonths = value;
                OnPropertyChanged("AfterOneMonths");
            }
        }
        /// <summary>
        /// Repeat frequency in "number,unit" form, such as "2,week". The OnPropertyChanged override
        /// mirrors it into EditReminderItem.Duration and derives Type from it, and the ordinal
        /// comparison lets only a real change reach that override.
        /// </summary>
        string duration = null;
        public string Duration
        {
            get
            {
                return duration;
            }
            set
            {
                if (string.Equals(duration,value,StringComparison.Ordinal))
                { return;}
                duration = value;

                OnPropertyChanged("SelectCustomReminderTypeCommand");
                OnPropertyChanged("SelectCustomReminderTypeNumberCommand");
                OnPropertyChanged("SelectCustomReminderUnitCommand");
                OnPropertyChanged("Duration");
            }
        }

        /// <summary>
        /// Custom-frequency pickers, set by SetCustomDuration from Duration.
        /// </summary>
        PickerData selectedNumber;
        public PickerData SelectedNumber
        {
            get { return selectedNumber; }
            set
            {
                if (selectedNumber == value) { return; }
                selectedNumber = value;
                OnPropertyChanged("SelectedNumber");
            }
        }


        PickerData selectedUnit;
        public PickerData SelectedUnit
        {
            get { return selectedUnit; }
            set
            {
                if (selectedUnit == value) { return; }
                selectedUnit = value;
                OnPropertyChanged("SelectedUnit");
            }
        }
        /// <summary>
        /// Syncs the interval pickers from Interval, first writing the default "1,month" when it is
        /// empty. For "6,month" it selects the number with Code "6" and the unit "month". For "-1"
        /// it selects the final number entry, clears DurationUnitList and returns before any unit
        /// lookup, because that value has no unit part.
        /// </summary>
        public void SetInterval()
        {
            if (string.IsNullOrEmpty(EditReminderItem.Interval))
                EditReminderItem.Interval = "1,month";
            var number = EditReminderItem.Interval.Split(',')[0];
            var numberItem = DurationNumberList.Where(c => c.Code == number ).FirstOrDefault();
            if (numberItem != null)
                SelectedIntervalNumber = numberItem;
            if (EditReminderItem.Interval.Contains("-1")){
                DurationUnitList = null;
                return;
            }
            else
                DurationUnitList = UnitList;
            var unit = EditReminderItem.Interval.Split(',')[1];
            var unitItem = DurationUnitList.Where(c => c.Code == unit).FirstOrDefault();
            if (unitItem != null)
                SelectedIntervalUnit = unitItem;
        }

        /// <summary>
        /// Syncs the start pickers from a relative Start, defaulting it to "1,month" when empty.
        /// The number is matched by Name in NumberList and the unit by Code in UnitList; a part
        /// with no match leaves the previous selection in place.
        /// </summary>
        public void SetStart()
        {
            if (string.IsNullOrEmpty(EditReminderItem.Start))
                EditReminderItem.Start = "1,month";
            var number = EditReminderItem.Start.Split(',')[0];
            var unit = EditReminderItem.Start.Split(',')[1];
            var numberItem = NumberList.Where(c => c.Name == number).FirstOrDefault();
            if (numberItem != null)
                SelectedStartNumber = numberItem;
            var unitItem = UnitList.Where(c => c.Code == unit).FirstOrDefault();
            if (unitItem != null)
                SelectedStartUnit = unitItem;
        }

        PickerData selectedIntervalNumber;
        public PickerData SelectedIntervalNumber
        {
            get { return selectedIntervalNumber; }
            set
            {
                if (selectedIntervalNumber == value) { return; }
                selectedIntervalNumber = value;
                OnPropertyChanged("SelectedIntervalNumber");
            }
        }

        PickerData selectedIntervalUnit;
        public PickerData SelectedIntervalUnit
        {
            get { return selectedIntervalUnit; }
            set
            {
                if (selectedIntervalUnit == value) { return; }
                selectedIntervalUnit = value;
                OnPropertyChanged("SelectedIntervalUnit");
            }
        }

        PickerData selectedStartNumber;
        public PickerData SelectedStartNumber
        {
            get { return selectedStartNumber; }
            set
            {
                if (selectedStartNumber == value) { return; }
                selectedStartNumber = value;
                OnPropertyChanged("SelectedStartNumber");
            }
        }

        PickerData selectedStartUnit;
        public PickerData SelectedStartUnit
        {
            get { return selectedStartUnit; }
            set
            {
                if (selectedStartUnit == value) { return; }
                selectedStartUnit = value;
                OnPropertyChanged("SelectedStartUnit");
            }
        }
        /// <summary>
        /// Replaces the number part of Start with the picked item's Code and keeps the unit, so
        /// "1,month" with Code "3" becomes "3,month"; it does nothing while Start is empty.
        /// </summary>
        ICommand selectedStartNumberCommand = null;
        public ICommand SelectedStartNumberCommand
        {
            get
            {
                return selectedStartNumberCommand ??
                    (selectedStartNumberCommand = new Command(t =>
                        {
                            var code = t as PickerData;
                            if (!string.IsNullOrEmpty(EditReminderItem.Start))
                                EditReminderItem.Start = code.Code + "," + EditReminderItem.Start.Split(',')[1];
                        }, 1));
            }
        }
        /// <summary>
        /// Replaces the unit part of Start and keeps the number, so "3,month" with unit "week"
        /// becomes "3,week"; it does nothing while Start is empty.
        /// </summary>
        ICommand selectedStartUnitCommand = null;
        public ICommand SelectedStartUnitCommand
        {
            get
            {
                return selectedStartUnitCommand ??
                    (selectedStartUnitCommand = new Command(t =>
                        {
                            var code = t as PickerData;
                            if (!string.IsNullOrEmpty(EditReminderItem.Start))
                                EditReminderItem.Start = EditReminderItem.Start.Split(',')[0] + "," + code.Code;

                        }, 1));
            }
        }
        /// <summary>
        /// All three cases are skipped while Interval is empty. A "-1" pick stores exactly "-1" and
        /// clears the unit list. Leaving "-1" restores UnitList, selects its first unit and stores
        /// a value such as "3,day". Otherwise only the number is swapped, so "2,month" with 5
        /// becomes "5,month".
        /// </summary>
        ICommand selectIntervalNumberCommand = null;
        public ICommand SelectIntervalNumberCommand
        {
            get
            {
                return selectIntervalNumberCommand ??
                    (selectIntervalNumberCommand = new Command(t =>
                        {
							var code = t as PickerData;
                            if(!string.IsNullOrEmpty(EditReminderItem.Interval)){
                                if (code.Code.Contains("-1")) {
										EditReminderItem.Interval = code.Code;
										DurationUnitList = null;
								}
								else if (DurationUnitList == null) {
									DurationUnitList = UnitList;
									SelectedIntervalUnit = DurationUnitList[0];
									EditReminderItem.Interval = code.Code + "," + DurationUnitList[0].Code;
								}
								else {
									EditReminderItem.Interval = code.Code + "," + EditReminderItem.Interval.Split (',')[1];
								}
                            }
                        }, 1));
            }
        }
        /// <summary>
        /// Swaps the unit part of Interval and keeps the number, so "5,month" with "year" becomes
        /// "5,year".
        /// </summary>
        ICommand selectIntervalCommand = null;
        public ICommand SelectIntervalCommand
        {
            get
            {
                return selectIntervalCommand ??
                    (selectIntervalCommand = new Command(t =>
                        {
							var code = t as PickerData;
                            if (!string.IsNullOrEmpty(EditReminderItem.Interval))
                                EditReminderItem.Interval = EditReminderItem.Interval.Split(',')[0] + "," + code.Code;
                        }, 1));
            }
        }
        #endregion


		ICommand selectCustomReminderTypeCommand = null;

		/// <summary>
		/// Clears Chosen on each preset type that has it set; SelectCustomReminderTypeCommand calls
		/// this when switching to a custom frequency.
		/// </summary>
		public void CloseReminderTypes()
		{
			var selected = ReminderTypes.Where (c => c.Chosen).ToList ();
			if (selected != null)
			{
				foreach (var item in selected) {
					item.Chosen = false;
				}
			}
		}

        #region  更改提醒的类型 Start
        /// <summary>
        /// Unlike the lazily built commands, this command and the next two are plain settable
        /// properties with no default, so they stay null until assigned from outside this class.
        /// </summary>
        ICommand selectReminderTypeCommand = null;

        public ICommand SelectReminderTypeCommand
        {
            get { return selectReminderTypeCommand; }
            set
            {
                if (selectReminderTypeCommand == value)
                    return;
                selectReminderTypeCommand = value;
                OnPropertyChanged("SelectReminderTypeCommand");
            }
        }
        ICommand reminderTypeItemSelectedCommand = null;
        public ICommand ReminderTypeItemSelectedCommand
        {
            get
            {
                return reminderTypeItemSelectedCommand;
            }
            set
            {
                if (reminderTypeItemSelectedCommand == value)
                    return;
                reminderTypeItemSelectedCommand = value;
                OnPropertyChanged("ReminderTypeItemSelectedCommand");
            }
        }
        ICommand selectExecuteTimeCommand;
        public ICommand SelectExecuteTimeCommand
        {
            get
            {
                return selectExecuteTimeCommand;
            }
            set
            {
                if(selectExecuteTimeCommand == value)
                    return;
                selectExecuteTimeCommand = value;
                OnPropertyChanged("SelectExecuteTimeCommand");
            }
        }
        /// <summary>
        /// Marks the day and month tags whose parsed Name already appears in the item's Day or
        /// Month lists. It only sets Selected and never clears it, so tags that were selected
        /// earlier stay selected.
        /// </summary>
        public void SetOpTime()
        {
            if(EditReminderItem.Day != null){
                foreach (var item in OneMonthDays)
                {
                    if(EditReminderItem.Day.Contains(int.Parse(item.Name))){
                        item.Selected = true;
                    }
                }
            }
            if(EditReminderItem.Month != null){
                foreach (var item in AfterOneMonths)
                {
                    if(EditReminderItem.Month.Contains(int.Parse(item.Name))){
                        item.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Splits Duration into number and unit and selects the matching custom pickers, the number
        /// by Name and the unit by Code; "3,week" selects the entry named "3" and the unit "week".
        /// </summary>
        public void SetCustomDuration()
        {
            if (!string.IsNullOrEmpty(Duration))
            {
                var number = Duration.Split(',')[0];
                var unit = Duration.Split(',')[1];
                var numberItem = NumberList.Where(c => c.Name == number).FirstOrDefault();
                if (numberItem != null)
                {
                    SelectedNumber = numberItem;
                }
                var unitItem = UnitList.Where(c => c.Code == unit).FirstOrDefault();
                if (unitItem != null)
                {
                    SelectedUnit = unitItem;
                }
            }
        }

        /// <summary>
        /// Switches to a custom frequency: it sets the flag and clears the preset choices. It then
        /// either seeds Duration with "1,day", which makes the override set Type to "cycle", or
        /// syncs the pickers to the existing Duration.
        /// </summary>
        public ICommand SelectCustomReminderTypeCommand
        {
            get
            {
                return selectCustomReminderTypeCommand ??
                    (selectCustomReminderTypeCommand = new Command(
                            () =>
                            {
                                IsCustomReminderType = true;
								CloseReminderTypes ();
                                if (string.IsNullOrEmpty(Duration))
                                {
                                    Duration = "1,day";
                                    
                                }
                                else
                                {
                                    SetCustomDuration();
                                }
                            }
                        ));
            }
        }
        ICommand selectCustomReminderTypeNumberCommand = null;
        /// <summary>
        /// Replaces the number part of Duration with the picked item's Name and keeps the unit, so
        /// "1,day" with 3 becomes "3,day". It expects Duration to hold a "number,unit" value
        /// already, as SelectCustomReminderTypeCommand sets up.
        /// </summary>
        public ICommand SelectCustomReminderTypeNumberCommand
        {
            get
            {
                return selectCustomReminderTypeNumberCommand ?? (selectCustomReminderTypeNumberCommand = new Command(t =>
                {
                    var number = t as PickerData;
                    Duration = number.Name + "," + Duration.Split(',')[1];
                }, 1000));

            }
        }
        ICommand selectCustomReminderUnitCommand = null;
        /// <summary>
        /// Replaces the unit part, so "3,day" with "month" becomes "3,month"; each change passes
        /// through the override into EditReminderItem.Duration and DurationDisplay.
        /// </summary>
        public ICommand SelectCustomReminderUnitCommand
        {
            get
            {
                return selectCustomReminderUnitCommand ?? (selectCustomReminderUnitCommand = new Command(t =>
                {
                    var unit = t as PickerData;
                    Duration = Duration.Split(',')[0] + "," + unit.Code;
                }, 1000));

            }
        }
        ICommand oneMonthItemClickCommand = null;
        /// <summary>
        /// Toggles a day tag and adds or removes its number in the item's Day collection, creating
        /// the collection on first use; with Day {3,7}, tapping the selected tag "7" leaves {3}. It
        /// reads the editReminderItem field directly, which the constructor has already filled
        /// through the EditReminderItem getter.
        /// </summary>
        public ICommand OneMonthItemClickCommand
        {
            get
            {
                return oneMonthItemClickCommand ?? (oneMonthItemClickCommand = new Command(t =>
                {
                    var day = t as Tag;
                    day.Selected = !day.Selected;
                    var days = editReminderItem.Day == null ? 
                        new System.Collections.ObjectModel.ObservableCollection<int>():
                        editReminderItem.Day;
                    if(day.Selected)
                        days.Add(int.Parse(day.Name));
                    else
                        days.Remove(int.Parse(day.Name));
                    // Day is assigned null and then the collection, so the property receives a new
                    // value even when days is the instance it already held.
                    editReminderItem.Day = null;
                    editReminderItem.Day = days;
                }, 1000));
            }
        }
        ICommand afterOneMonthsItemClickCommand = null;
        /// <summary>
        /// Applies the same toggle as the day command to Month, using the AfterOneMonths tags.
        /// </summary>
        public ICommand AfterOneMonthsItemClickCommand
        {
            get
            {
                return afterOneMonthsItemClickCommand ?? (afterOneMonthsItemClickCommand = new Command(t =>
                {
                    var month = t as Tag;
                    month.Selected = !month.Selected;
                    var months = editReminderItem.Month == null ? 
                        new System.Collections.ObjectModel.ObservableCollection<int>():
                        editReminderItem.Month;
                    if(month.Selected)
                        months.Add(int.Parse(month.Name));
                    else
                        months.Remove(int.Parse(month.Name));
                    editReminderItem.Month = null;
                    editReminderItem.Month = months;
                }, 1000));
            }
        }


        #endregion
        ReminderItem editReminderItem = null;
        /// <summary>
        /// On first read, binds to the owner's first reminder and shares that instance, or creates
        /// a new item of Type "once". It subscribes editReminderItem_PropertyChanged once for the
        /// item it creates or binds.
        /// </summary>
        public ReminderItem EditReminderItem
        {
            get
            {
                if (editReminderItem == null)
                {
                    if (HasReminderItem != null && HasReminderItem.Reminders != null && HasReminderItem.Reminders.Count > 0)
                        editReminderItem = HasReminderItem.Reminders[0];
                    else
                    {
                        editReminderItem = new ReminderItem();
                        editReminderItem.Type = "once";
                    }

                    editReminderItem.PropertyChanged += editReminderItem_PropertyChanged;
                }
                return editReminderItem;
            }
            set
            {
                if (editReminderItem == value) { return; }
                editReminderItem = value;
                OnPropertyChanged("SelectedStartNumberCommand");
                OnPropertyChanged("SelectedStartUnitCommand");
                OnPropertyChanged("SelectIntervalNumberCommand");
                OnPropertyChanged("SelectIntervalCommand");
                OnPropertyChanged("OneMonthItemClickCommand");
                OnPropertyChanged("AfterOneMonthsItemClickCommand");
                OnPropertyChanged("EditReminderItem"); 

            }
        }

        /// <summary>
        /// Rebuilds Display for any item change except Display itself. UpdataReminderDisplay sets
        /// Display several times, and skipping those notifications keeps it from re-entering
        /// itself.
        /// </summary>
        private void editReminderItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "Display")
            {
                UpdataReminderDisplay();
            }
        }

        public void UpdataReminderDisplay()
        {

            // A "once" reminder lists the chosen days and then the months, so Day {3,7} with Month
            // {2} gives "术后3,7天,2月".
            if (EditReminderItem.Type == "once")
            {
                EditReminderItem.Display = "术后";
                bool dayExist = false;
                if (EditReminderItem.Day != null && EditReminderItem.Day.Count > 0)
                {
                    EditReminderItem.Display += string.Join(",", EditReminderItem.Day) + "天";
                    dayExist = true;
                }
                if (EditReminderItem.Month != null && EditReminderItem.Month.Count > 0)
                {

                    if (dayExist)
                        EditReminderItem.Display += ",";
                    EditReminderItem.Display += string.Join(",", EditReminderItem.Month) + "月";
                }
            }
            else
            {
                // A relative Start such as "2,week" becomes "2周", while an absolute yyyy-MM-dd
                // Start has no comma and is used unchanged. Start "2,week" with Duration "1,week"
                // and Interval "6,month" yields "术后2周开始,每1周一次,持续6月", and an Interval of "-1" ends
                // it with "终身" instead.
                if (EditReminderItem.Start.Contains(","))
                    EditReminderItem.Display = "术后" + EditReminderItem.Start.Replace(",", string.Empty).Replace("year", "年").Replace("day", "天").Replace("month", "月").Replace("week", "周") + "开始,";
                else
                    EditReminderItem.Display = EditReminderItem.Start + "开始,";
                UpdataDurationDisplay();
                EditReminderItem.Display += DurationDisplay + "一次,";
                EditReminderItem.Display += "持续";
                if (EditReminderItem.Interval == "-1")
                    EditReminderItem.Display += "终身";
                else
                    EditReminderItem.Display += EditReminderItem.Interval.Replace(",", string.Empty).Replace("year", "年").Replace("day", "天").Replace("month", "月").Replace("week", "周");

            }

        }
        /// <summary>
        /// Update the display of the Duration
        /// </summary>
        private void UpdataDurationDisplay()
        {
            // Defaults to the same text as the first preset type unless the item is not "once" and
            // has a Duration; "2,month" becomes "每2月".
            DurationDisplay = "从不";
            if (EditReminderItem != null && EditReminderItem.Type != "once" && !string.IsNullOrEmpty(EditReminderItem.Duration))
            {
                DurationDisplay = "每" + EditReminderItem.Duration.Replace(",", string.Empty).Replace("year", "年").Replace("day", "天").Replace("month", "月").Replace("week", "周");
            }
        }
        /// <summary>
        /// Every property notification passes through here after the base raise, so the Duration
        /// and StartTime side effects run whichever code path changes those properties.
        /// </summary>
        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == "Duration")
            {
                // A non-empty Duration makes the item a "cycle" reminder and an empty one a "once"
                // reminder; the value is then copied to the item and the frequency text refreshed.
                if (!string.IsNullOrEmpty(Duration))
                    EditReminderItem.Type = "cycle";
                else
                    EditReminderItem.Type = "once";
                EditReminderItem.Duration = Duration;

                UpdataDurationDisplay();

            }
            if (propertyName == "StartTime")
            {
                // Only the date part is written, so the time of day in StartTime is dropped; a
                // cleared StartTime leaves Start unchanged.
                if(StartTime.HasValue)
                    EditReminderItem.Start = StartTime.Value.ToString("yyyy-MM-dd");
            }
        }
    }
}
