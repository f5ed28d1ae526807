/*
 * A doctor picks drugs from the custom drug category and adds them as tasks to a follow-up
 * template. Init receives the Medication and the caller's task list. Each time the view appears,
 * the list of custom drugs is rebuilt from the medication, and titles already picked stay ticked.
 * Tapping a row toggles it in SelectedMedicines, and deleting a row drops it from both lists. Save
 * turns every picked title into a TaskItem, appends it to the caller's list and closes the page.
 * NewCommand opens a page for creating a drug with the same Medication.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Input;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;

namespace PostOp.Shared.ViewModels.Doctors.FollowUpTemplate
{
    public class CustomerDrugSelectorViewModel : BaseViewModel
    {
        public CustomerDrugSelectorViewModel()
        {
			// The selection is created once here and not in OnViewAppearing, so ticks survive a
			// trip to the new-drug page and back while the displayed list is rebuilt.
			SelectedMedicines = new List<string>();
            Title = "自定义药品";
        }

        private List<TaskItem> taskItems;
        private Medication medication;

        /// <summary>
        /// arg1 is expected to be the Medication and arg2 the task list; both are kept as the
        /// caller's own objects, so the appends in SaveCommand and the category added in
        /// OnViewAppearing change them directly.
        /// </summary>
        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init(arg1, arg2);
            taskItems = arg2 as List<TaskItem>;
            medication = arg1 as Medication;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObservableCollection<ChosableItem> _Medicines;
        public ObservableCollection<ChosableItem> Medicines
        {
            get { return _Medicines; }
            set
            {
                if (_Medicines == value)
                    return;
                _Medicines = value;
                // Raises DeleteCommand too, so bindings that read the command are refreshed
                // together with the new collection.
                OnPropertyChanged("DeleteCommand");
                OnPropertyChanged("Medicines");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> _SelectedMedicines;
        public List<string> SelectedMedicines
        {
            get { return _SelectedMedicines; }
            set
            {
                if (_SelectedMedicines == value)
                    return;
                _SelectedMedicines = value;
                OnPropertyChanged("DeleteCommand");
                OnPropertyChanged("MedicineSelectedCommand");
                OnPropertyChanged("SelectedMedicines");
            }
        }

        private ICommand saveCommand;
        public ICommand SaveCommand
        {
            get
            {
                if (saveCommand == null)
                    saveCommand = new Command(async () =>
                    {
                        // Tasks are appended in the order titles were ticked;
                        // MedicineSelectedCommand's Contains checks keep each title at most once,
                        // so no duplicate tasks come from one save.
                        foreach (string sm in SelectedMedicines)
                        {
                            taskItems.Add(new TaskItem
                            {
                                Category = Medicine.CustomCategoryName,
                                Title = sm,
                                HasMedicine = true,
                                Usage = ",",
                                Duration = ",",
                                AmountUsed = string.Empty
                            });
                        }
                        // Navigation back happens only after every selected title has been
                        // appended, so the previous page sees the full list.
                        await NavigationService.PopAsync(true);
                    });
                return saveCommand;
            }
        }

        private ICommand newCommand;
        public ICommand NewCommand
        {
            get
            {
                if (newCommand == null)
                    newCommand = new Command(async () =>
                    {
                        // When this page shows again, OnViewAppearing rebuilds Medicines from the
                        // same medication, so its current custom items are listed.
                        await NavigationService.PushAsync<NewCustomerDrugViewModel, Medication>(medication, true);
                    });
                return newCommand;
            }
        }

        private ICommand deleteCommand;
        public ICommand DeleteCommand
        {
            get
            {
                if (deleteCommand == null)
                    deleteCommand = new Command((item) =>
                    {
                        // The row is taken out of the selection first, so a deleted drug is not
                        // saved even if it was ticked.
                        ChosableItem mine = item as ChosableItem;

                        if (SelectedMedicines.Contains(mine.Title))
                        {
                            SelectedMedicines.Remove(mine.Title);
                        }

                        // Only the displayed collection changes here; the medication's custom
                        // items are left as they are.
                        Medicines.Remove(mine);

                    }, 1000);
                return deleteCommand;
            }
        }

        private ICommand medicineSelectedCommand;
        public ICommand MedicineSelectedCommand
        {
            get
            {
                if (medicineSelectedCommand == null)
                    medicineSelectedCommand = new Command((item) =>
                    {
                        ChosableItem mine = item as ChosableItem;
                        // The Chosen flag is flipped first and then mirrored into
                        // SelectedMedicines; the Contains guards keep that list free of duplicates
                        // in both directions.
                        mine.Chosen = !mine.Chosen;

                        if (mine.Chosen)
                        {
                            if (!SelectedMedicines.Contains(mine.Title))
                            {
                                SelectedMedicines.Add(mine.Title);
                            }
                        }
                        else
                        {
                            if (SelectedMedicines.Contains(mine.Title))
                            {
                                SelectedMedicines.Remove(mine.Title);
                            }
                        }

                    }, 1000);
                return medicineSelectedCommand;
            }
        }


        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // The custom category entry is created and added to the medication when absent, so the
            // loop below always has an Items list to read and later pages share the same entry.
            var customMedication = medication.Medicines.FirstOrDefault(m => m.Category == Medicine.CustomCategoryName);

            if (customMedication == null)
            {
                customMedication = new Medicine();
                customMedication.Category = Medicine.CustomCategoryName;
                medication.Medicines.Add(customMedication);
            }

            var mines = new List<ChosableItem>();
            // Example: Items ["A","B"] with SelectedMedicines ["B"] gives A unticked and B ticked.
            foreach (string mine in customMedication.Items)
            {
                if (SelectedMedicines.Contains(mine))
                {
                    mines.Add(new ChosableItem(mine, true));
                }
                else
                {
                    mines.Add(new ChosableItem(mine, false));
                }
            }

            Medicines = new ObservableCollection<ChosableItem>(mines);
        }
    }
}
