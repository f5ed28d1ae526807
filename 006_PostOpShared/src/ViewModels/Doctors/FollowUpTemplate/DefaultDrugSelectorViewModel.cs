using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Doctors.FollowUpTemplate
{
    /// <summary>
    /// Picks the medicine of a medication task from the default medicines of the shared
    /// Medication, grouped by category (the custom ones have their own screen). The picked name
    /// becomes the task's title and its category the task's category.
    /// </summary>
    public class DefaultDrugSelectorViewModel : BaseViewModel
    {
        Medication medication;
        TaskItem taskItem;
        ObservableCollection<Grouping<string, ChosableItem>> medicines;
        ICommand medicineSelectedCommand;

        public DefaultDrugSelectorViewModel()
        {
            Title = "选择药品";
        }

        public ObservableCollection<Grouping<string, ChosableItem>> Medicines
        {
            get { return medicines; }
            set
            {
                if (medicines == value)
                    return;
                medicines = value;
                OnPropertyChanged("Medicines");
            }
        }

        /// <summary>
        /// The medication with the medicine lists and the task being edited.
        /// </summary>
        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init(arg1, arg2);
            medication = arg1 as Medication;
            taskItem = arg2 as TaskItem;
            var groups = (medication == null || medication.Medicines == null)
                ? Enumerable.Empty<Medicine>()
                : medication.Medicines.Where(m => m.Category != Medicine.CustomCategoryName && m.Items != null);
            Medicines = new ObservableCollection<Grouping<string, ChosableItem>>(
                groups.Select(m => new Grouping<string, ChosableItem>(m.Category,
                    m.Items.Select(i => new ChosableItem(i, taskItem != null && taskItem.Title == i)))));
        }

        public ICommand MedicineSelectedCommand
        {
            get
            {
                return medicineSelectedCommand ?? (medicineSelectedCommand = new Command(async o =>
                {
                    var item = o as ChosableItem;
                    if (item == null || taskItem == null)
                        return;
                    var group = Medicines.FirstOrDefault(g => g.Contains(item));
                    taskItem.Title = item.Title;
                    if (group != null)
                        taskItem.Category = group.Key;
                    await NavigationService.PopAsync(true);
                }, 1000));
            }
        }
    }
}
