/*
 * Lets the user add a custom drug name to a Medication. Init gathers every existing item name and
 * finds or creates the custom-category Medicine. The save command then rejects blank or duplicate
 * names, appends the name to that Medicine and navigates back. Init must run before saving, since
 * only it sets these fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

using PostOp.Shared.Models;

using Mirolor.XCore.Mvvm;

namespace PostOp.Shared.ViewModels.Doctors.FollowUpTemplate
{
	public class NewCustomerDrugViewModel : BaseViewModel
	{
		public NewCustomerDrugViewModel ()
		{
			Title = "新建药品";
		}

		List<string> allMedicines;
		Medication medication;
		Medicine customMedicine;
		public override void Init<TArg> (TArg arg)
		{
			base.Init<TArg> (arg);

			medication = arg as Medication;
			// only double check.
			allMedicines = new List<string> ();
			// Flattens the items of every category, so a new name is checked against all drugs,
			// not only custom ones.
			foreach (var m in medication.Medicines) {
				allMedicines.AddRange (m.Items);
			}

			customMedicine = medication.Medicines.FirstOrDefault (m => {
				return m.Category == Medicine.CustomCategoryName;
			});
			if (customMedicine == null) {
				customMedicine = new Medicine ();
				customMedicine.Category = Medicine.CustomCategoryName;
				// The new custom category is added to the shared Medication, so names saved into
				// it are visible to its owner.
				medication.Medicines.Add (customMedicine);
			}
		}

		string name;
		public string Name {
			get { return name; }
			set {
				if (String.Equals (name, value, StringComparison.Ordinal)) {
					return;
				}
				name = value;
				OnPropertyChanged (nameof (Name));
			}
		}

		ICommand saveCommand;
		public ICommand SaveCommand {
			get {
				return saveCommand ?? (saveCommand = new Command (async () => {
					if (String.IsNullOrWhiteSpace (Name)) {
						return;
					}
					// Uses case-sensitive string equality, so a name that differs only in letter
					// case is accepted.
					if (allMedicines.Contains (Name)) {
						DialogService.Alert ("药品已存在", "信息", "确定");
						return;
					}
					customMedicine.Items.Add (Name);
					await NavigationService.PopAsync (true);
				}));
			}
		}

	}
}
