/*
 * Drives a doctor's case-edit screen. Init copies the incoming Case with AutoMapper so edits land
 * on a separate object, rebuilds extra-parameter categories from the case's OtherParas string, and
 * sets up year and month pickers from the patient's birthday. Choices of a main diagnosis, other
 * diagnoses or operations arrive as DiseaseMessage messages, subscribed in OnPushed. Each such
 * change writes its code into Case and reloads the matching association categories from the
 * template service. Category clicks load association data on demand before opening a TNM or option
 * page. SaveCase writes both category collections back into OtherParas, rebuilds the birthday from
 * the pickers, saves through the follow-up service and copies the result onto the original case.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Input;
using AutoMapper;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using System.Threading.Tasks;

namespace PostOp.Shared.ViewModels.Doctors
{
	/// <summary>
	/// Derived view models can override the service properties, the change hooks and SaveCase.
	/// OperationDateChanged and OtherDiseaseCodeChanged do nothing in this class.
	/// </summary>
	public class CaseEditBaseViewModel : BaseViewModel
	{
		private IDoctorFollowupService doctorFollowupServiceV2;
		private ITemplateService templateService;
		private ITemplateService templateServicev2;
		private IDoctorFollowupService followupService;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Case orignCase;

		/// <summary>
		/// Category marker for the TNM entry. Init and IsTnmStageItem read this field, while other
		/// checks compare against the literal "tnm", so the two must stay equal.
		/// </summary>
		protected string tnmStageItemCategory = "tnm";

		/// <summary>
		/// Shared month list with codes 0 to 11. Its first entry's Name is relabelled in place
		/// depending on whether the chosen year is 0.
		/// </summary>
		private List<PickerData> tmpData2;


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool operationComplete;


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ObservableCollection<CategoryBaseData> diseaseOtherData;


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ObservableCollection<CategoryBaseData> operationOtherData;


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Case editedCase;


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<Diagnosis> selectOtherDiagnosis;


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<Operation> selectOperationList;


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Dictionary<string, Stages> stages;


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string tnmDisplay;


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PickerData selected2Data;


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PickerData selected1Data;


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PickerData defaultValue2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PickerData defaultValue1;


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<PickerData> list1;


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<PickerData> list2;

		private string tnmCode;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Diagnosis diagnosis;

		private int mainDiseaseCode;

		private string operationCodes;

		/// <summary>
		/// Set only after an association reload succeeds. SaveCase overwrites Case.OtherParas only
		/// when this is true.
		/// </summary>
		private bool parasModify;

		private ICommand select1Command;

		private ICommand selectMainDiseaseCommand;

		private ICommand tnmCommand;

		private ICommand categoryClickCommand;

		private ICommand selectTreatmentsCommand;

		private ICommand selectOtherDiseasesCommand;

		public CaseEditBaseViewModel()
		{
		}

		/// <summary>
		/// When the field is null the getter resolves from ObjectContainer. The result isn't
		/// stored, so each get calls Resolve again.
		/// </summary>
		public IDoctorFollowupService DoctorFollowupServiceV2
		{
			get
			{
				return this.doctorFollowupServiceV2 ?? ObjectContainer.Resolve<IDoctorFollowupService>();
			}
		}

		protected virtual ITemplateService TemplateService
		{
			get
			{
				return this.templateService ?? ObjectContainer.Resolve<ITemplateService>();
			}
			private set
			{
				if (templateService == value)
				{
					return;
				}

				templateService = value;

				this.OnPropertyChanged("TemplateService");
			}
		}

		/// <summary>
		/// Resolves the same interface as TemplateService. Every association lookup in this class
		/// goes through this property.
		/// </summary>
		protected virtual ITemplateService TemplateServiceV2
		{
			get
			{
				return this.templateServicev2 ?? ObjectContainer.Resolve<ITemplateService>();
			}
			private set
			{
				if (templateServicev2 == value)
				{
					return;
				}

				templateServicev2 = value;

				this.OnPropertyChanged("TemplateServiceV2");
			}
		}

		protected virtual IDoctorFollowupService FollowupService
		{
			get
			{
				if (followupService != null)
				{
					return followupService;
				}

				return ObjectContainer.Resolve<IDoctorFollowupService>();
			}

			private set
			{
				if (followupService == value)
				{
					return;
				}

				followupService = value;

				this.OnPropertyChanged("FollowupService");
			}
		}

		public Case OrignCase
		{
			get
			{
				return this.orignCase;
			}
			set
			{
				if (orignCase == value)
				{
					return;
				}

				orignCase = value;

				this.OnPropertyChanged("OrignCase");
			}
		}

		public override void Init<TArg1>(TArg1 arg1)
		{
			base.Init<TArg1>(arg1);
			this.commands.Add(this.Selected1Command);

			// A null or non-Case argument gives a blank Case. Otherwise the mapped copy keeps
			// edits off the caller's object until SaveCase maps the saved result back.
			this.OrignCase = arg1 as Case;
			if (this.OrignCase != null)
			{
				this.Case = Mapper.Map<Case, Case>(this.OrignCase);
			}
			else
			{
				this.Case = new Case();
			}

			// FirstDiagnosisCode must be numeric here, because long.Parse throws on anything else.
			if (!string.IsNullOrEmpty(Case.FirstDiagnosisCode))
			{
				Diagnosis = new Diagnosis
				{
					Id = long.Parse(Case.FirstDiagnosisCode),
					Name = Case.FirstDiagnosis
				};
			}

			// OtherParas holds comma-separated "title:codes:display" entries. Every entry goes
			// into DiseaseOtherData here, and CategoryClickCommand later moves operation ones to
			// OperationOtherData. Entries with fewer than three parts are skipped, and parts past
			// the third are ignored. For example, "Grade::" still gives three parts and becomes a
			// category with empty codes.
			if (!string.IsNullOrEmpty(Case.OtherParas))
			{
				if (DiseaseOtherData == null)
				{
					DiseaseOtherData = new ObservableCollection<CategoryBaseData>();
				}

				if (OperationOtherData == null)
				{
					OperationOtherData = new ObservableCollection<CategoryBaseData>();
				}

				var items = Case.OtherParas.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
				foreach (var item in items)
				{
					var data = item.Split(new[] { ":" }, StringSplitOptions.None);
					if (data.Length <= 2)
						continue;
					CategoryBaseData newData = new CategoryBaseData();
					newData.Title = data[0];
					newData.SelectedCodes = data[1];
					newData.SelectedDisplay = data[2];

					// TNM entries carry the composite code in the third part. Underscores are
					// stripped only for display, so "a_T2_N1" shows as "aT2N1".
					if (data[1] == "TNMValues")
					{
						newData.Title = data[0];
						newData.SelectedCodes = data[2]; //此时data[2]是一个合成code
						newData.SelectedDisplay = data[2].Replace("_", string.Empty);
						// Saved again, the entry keeps its "TNMValues" form.
						newData.ItemCategory = this.tnmStageItemCategory;
					}
					DiseaseOtherData.Add(newData);
				}
			}

			// Year picker with codes 0 to 109, so each entry's index in List1 equals its code.
			var list1 = new List<PickerData>();
			for (var i = 0; i < 110; i++)
			{
				list1.Add(new PickerData
				{
					Code = i.ToString(),
					Name = i.ToString() + "岁"
				});
			}
			this.tmpData2 = new List<PickerData>();
			for (var i2 = 0; i2 <= 11; i2++)
			{
				this.tmpData2.Add(new PickerData
				{
					Code = i2.ToString(),
					Name = i2.ToString() + "月"
				});
			}
			this.List1 = list1;


			if (Case.PatientSex == SexType.Female)
			{
				this.OperationComplete = true;
			}

			// A value of -1 marks an unknown birthday, so no year is preselected and List2 stays
			// unset.
			int year = -1;
			int month = -1;
			var birth = this.Case.PatientBirthday;
			if (birth.HasValue)
			{
				var age = birth.Value.CalcAge();

				year = age.Item1;
				month = age.Item2;
			}

			// Index 40 is the entry with code "40", which serves as the picker's default.
			DefaultValue1 = List1[40];
			if (year != -1)
			{
				Selected1Data = list1.FirstOrDefault(t => t.Code == year.ToString());
				// Months are offered only for ages under 6. At age 0, month 0 is relabelled as
				// under one month. For example, an age of (2, 5) selects year "2" and month "5".
				if (year < 6)
				{
					if (year == 0)
					{
						this.tmpData2[0].Name = "小于1月";
					}
					List2 = this.tmpData2;
					this.Selected2Data = this.tmpData2.FirstOrDefault(t => t.Code == month.ToString());

				}
			}
		}

		/// <summary>
		/// Forwards changes of the Case's OperationDate to the OperationDateChanged hook and
		/// ignores other properties.
		/// </summary>
		private async void CasePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "OperationDate")
				await this.OperationDateChanged();
		}

		public bool OperationComplete
		{
			get
			{
				return this.operationComplete;
			}
			set
			{
				if (operationComplete == value)
				{
					return;
				}

				operationComplete = value;

				this.OnPropertyChanged("OperationComplete");
			}
		}

		public ObservableCollection<CategoryBaseData> DiseaseOtherData
		{
			get
			{
				return this.diseaseOtherData;
			}
			set
			{
				if (diseaseOtherData == value)
				{
					return;
				}

				diseaseOtherData = value;

				this.OnPropertyChanged("DiseaseOtherData");
			}
		}

		public ObservableCollection<CategoryBaseData> OperationOtherData
		{
			get
			{
				return this.operationOtherData;
			}
			set
			{
				if (operationOtherData == value)
				{
					return;
				}

				operationOtherData = value;

				this.OnPropertyChanged("OperationOtherData");
			}
		}

		public Case Case
		{
			get
			{
				return this.editedCase;
			}
			set
			{
				if (editedCase == value)
				{
					return;
				}

				editedCase = value;

				this.OnPropertyChanged("Case");
			}
		}

		public List<Diagnosis> SelectOtherDiagnosis
		{
			get
			{
				return this.selectOtherDiagnosis;
			}
			set
			{
				if (selectOtherDiagnosis == value)
				{
					return;
				}

				selectOtherDiagnosis = value;

				this.OnPropertyChanged("SelectOtherDiagnosis");
			}
		}

		public List<Operation> SelectOperationList
		{
			get
			{
				return this.selectOperationList;
			}
			set
			{
				if (selectOperationList == value)
				{
					return;
				}

				selectOperationList = value;

				this.OnPropertyChanged("SelectOperationList");
			}
		}
		public Dictionary<string, Stages> Stages
		{
			get
			{
				return this.stages;
			}
			set
			{
				if (stages == value)
				{
					return;
				}

				stages = value;

				this.OnPropertyChanged("Stages");
			}
		}

		public string TnmDisplay
		{
			get
			{
				return this.tnmDisplay;
			}
			set
			{
				if (string.Equals(tnmDisplay, value, StringComparison.Ordinal))
				{
					return;
				}

				tnmDisplay = value;

				this.OnPropertyChanged("TnmDisplay");
			}
		}
		public PickerData Selected2Data
		{
			get
			{
				return this.selected2Data;
			}
			set
			{
				if (selected2Data == value)
				{
					return;
				}

				selected2Data = value;

				this.OnPropertyChanged("Selected2Data");
			}
		}
		public PickerData Selected1Data
		{
			get
			{
				return this.selected1Data;
			}
			set
			{
				if (selected1Data == value)
				{
					return;
				}

				selected1Data = value;

				this.OnPropertyChanged("Selected1Data");
			}
		}
		public PickerData DefaultValue2
		{
			get
			{
				return this.defaultValue2;
			}
			set
			{
				if (defaultValue2 == value)
				{
					return;
				}

				defaultValue2 = value;

				this.OnPropertyChanged("DefaultValue2");
			}
		}

		public PickerData DefaultValue1
		{
			get
			{
				return this.defaultValue1;
			}
			set
			{
				if (defaultValue1 == value)
				{
					return;
				}

				defaultValue1 = value;

				this.OnPropertyChanged("DefaultValue1");
			}
		}
		public List<PickerData> List1
		{
			get
			{
				return this.list1;
			}
			set
			{
				if (list1 == value)
				{
					return;
				}

				list1 = value;

				this.OnPropertyChanged("List1");
			}
		}
		public List<PickerData> List2
		{
			get
			{
				return this.list2;
			}
			set
			{
				if (list2 == value)
				{
					return;
				}

				list2 = value;

				this.OnPropertyChanged("List2");
			}
		}

		public string TnmCode
		{
			get
			{
				return this.tnmCode;
			}
			set
			{
				if (string.Equals(tnmCode, value, StringComparison.Ordinal))
				{
					return;
				}

				tnmCode = value;

				this.OnPropertyChanged("TnmCode");

				if (string.IsNullOrEmpty(tnmCode))
				{
					TnmDisplay = string.Empty;
				}
				else
				{
					// Drops the first underscore-separated part and joins the rest, so
					// "s_T2_N1_M0" gives the display "T2N1M0". A null or empty code clears the
					// display instead.
					var codes = tnmCode.Split(new string[] { "_" }, StringSplitOptions.RemoveEmptyEntries).ToList();
					string tmp = codes[0];
					codes.Remove(tmp);
					TnmDisplay = string.Join(string.Empty, codes);
				}
			}
		}


		public Diagnosis Diagnosis
		{
			get
			{
				return this.diagnosis;
			}
			set
			{
				if (diagnosis == value)
				{
					return;
				}

				diagnosis = value;

				this.OnPropertyChanged("Diagnosis");
			}
		}

		public int MainDiseaseCode
		{
			get
			{
				return this.mainDiseaseCode;
			}
			set
			{
				if (mainDiseaseCode == value)
				{
					return;
				}

				mainDiseaseCode = value;

				this.OnPropertyChanged("MainDiseaseCode");
				// The code is mirrored into Case, and the association reload is started without
				// awaiting it; the base hook catches its own errors.
				Case.FirstDiagnosisCode = mainDiseaseCode.ToString();
				this.MainDiseaseCodeChanged();
			}
		}

		public string OperationCodes
		{
			get
			{
				return this.operationCodes;
			}
			set
			{
				if (string.Equals(operationCodes, value, StringComparison.Ordinal))
				{
					return;
				}

				operationCodes = value;

				this.OnPropertyChanged("OperationCodes");

				// Null is stored as an empty string, so Case.OperationCode never receives null
				// from here. The second notification reports the normalized value.
				if (operationCodes == null)
				{
					operationCodes = string.Empty;
					this.OnPropertyChanged("OperationCodes");

				}
				Case.OperationCode = operationCodes;
				this.OperationCodesChanged();
			}
		}

		public ICommand Selected1Command
		{
			get
			{
				if (this.select1Command == null)
				{
					this.select1Command = new BaseViewModel.Command(delegate (object t)
					{
						PickerData td = t as PickerData;
						// The argument is the picked year, and int.Parse throws if its Code isn't
						// numeric.
						if (td != null && int.Parse(td.Code) < 6)
						{
							var x = int.Parse(td.Code);

							// List2 is first set to a fresh list because the setter ignores the
							// same reference. Reassigning tmpData2 afterwards raises a change, so
							// the relabelled first entry is displayed.
							List2 = new List<PickerData>();
							if (x == 0)
							{
								this.tmpData2[0].Name = "小于1月";
							}
							else
							{
								this.tmpData2[0].Name = "0月";
							}

							List2 = this.tmpData2;
						}
						else
						{
							// Ages of 6 and up hide the month picker. The empty month code then
							// fails SaveCase's TryParse, so the month counts as 0.
							List2 = new List<PickerData>();
							this.Selected2Data = new PickerData()
							{
								Code = string.Empty,
								Name = string.Empty
							};
						}
					}, 1);
				}
				return this.select1Command;
			}
		}

		public virtual ICommand SelectMainDiseaseCommand
		{
			get
			{
				if (this.selectMainDiseaseCommand == null)
				{
					this.selectMainDiseaseCommand = new BaseViewModel.Command(async delegate (object t)
					{
						// Opens DiseaseDataViewModel with the current diagnosis. This class
						// updates its own state only through the DiseaseMessage handlers
						// registered in Subscribe.
						await this.NavigationService.PushAsync<DiseaseDataViewModel, Diagnosis, bool>(this.Diagnosis, true);
					}, 1000);
				}
				return this.selectMainDiseaseCommand;
			}
		}

		public ICommand TnmCommand
		{
			get
			{
				if (this.tnmCommand == null)
				{
					this.tnmCommand = new BaseViewModel.Command(async delegate (object t)
					{
						await this.NavigationService.PushAsync<TnmSelectorViewModel, Dictionary<string, Stages>, string>(this.Stages, this.TnmCode);
					}, 1000);
				}
				return this.tnmCommand;
			}
		}

		public ICommand CategoryClickCommand
		{
			get
			{
				if (this.categoryClickCommand == null)
				{
					this.categoryClickCommand = new BaseViewModel.Command(async delegate (object c)
					{
						CategoryBaseData data = c as CategoryBaseData;
						if (data == null)
						{
							return;
						}

						bool flag = false;
						// Associations are fetched only when the clicked category has no options
						// yet. A TNM category skips the fetch once Stages is filled, because its
						// page works from Stages.
						if (data.BaseDataList == null || data.BaseDataList.Count <= 0)
						{
							flag = true;
						}
						if (data.ItemCategory == "tnm" && this.Stages != null && this.Stages.Keys.Count > 0)
						{
							flag = false;
						}

						if (flag)
						{
							// Both lookups use the case's current codes, and int.Parse throws when
							// FirstDiagnosisCode is empty or non-numeric.
							var list = await this.TemplateServiceV2.GetDiagnosisAssociationAsync(int.Parse(Case.FirstDiagnosisCode));
							var obsList = new ObservableCollection<CategoryBaseData>(this.ConvertOtherData(list));

							var list2 = await this.TemplateServiceV2.GetOperationAssociationAsync(Case.OperationCode);
							var obsList2 = new ObservableCollection<CategoryBaseData>(this.ConvertOtherData(list2));

							// Existing entries, such as those rebuilt from OtherParas, get their
							// options by title and keep their SelectedCodes. A diagnosis match is
							// updated in place. An operation match is collected in data2 and moved
							// after the loop, because the collection can't change while it is
							// enumerated. Entries that match neither list stay without options.
							List<CategoryBaseData> data2 = new List<CategoryBaseData>();
							foreach (CategoryBaseData oldData in this.DiseaseOtherData)
							{
								var nowData = obsList.FirstOrDefault(d => d.Title == oldData.Title);
								if (nowData != null)
								{
									oldData.BaseDataList = nowData.BaseDataList;
									oldData.ItemCategory = nowData.ItemCategory;
								}
								else
								{
									nowData = obsList2.FirstOrDefault(d => d.Title == oldData.Title);
									if (nowData != null)
									{
										data2.Add(oldData);
										oldData.BaseDataList = nowData.BaseDataList;
										oldData.ItemCategory = nowData.ItemCategory;
									}
								}
							}
							foreach (var d in data2)
							{
								this.DiseaseOtherData.Remove(d);
								this.OperationOtherData.Add(d);
							}

							// Appends associations whose titles aren't already present, so
							// categories missing from the saved string still appear.
							var allTitles = this.DiseaseOtherData.Select(d => d.Title).ToList();
							var newItems = obsList.Where(d => !allTitles.Contains(d.Title)).ToList();
							foreach (var item in newItems)
							{
								this.DiseaseOtherData.Add(item);
							}

							allTitles = this.OperationOtherData.Select(o => o.Title).ToList();
							newItems = obsList2.Where(o => !allTitles.Contains(o.Title)).ToList();
							foreach (var item in newItems)
							{
								this.OperationOtherData.Add(item);
							}
						}
						// The clicked item may have just gained options or a category in place
						// above, so these checks see the refreshed data.
						if (data.ItemCategory == "tnm")
						{
							await this.NavigationService.PushAsync<TnmSelectorViewModel, Dictionary<string, Stages>, string>(this.Stages, TnmCode, true);
						}
						else
						{

							if (data.BaseDataList == null || data.BaseDataList.Count <= 0)
							{
								return;
							}
							var displays = new List<BaseDataDisplay>();
							if (data.BaseDataDisplayList != null)
							{
								displays = data.BaseDataDisplayList.ToList();
							}
							// Custom entries and search are turned off, and the current selection
							// is passed in as SelectedList.
							var arg = new DiseaseMessage.InitArg()
							{
								BaseDatas = data.BaseDataList,
								EnableCustom = false,
								EnableSearch = false,
								ItemCategory = data.Title,
								SelectedList = displays,
								Title = data.Title,
							};
							await this.NavigationService.PushAsync<DiseaseViewModel, DiseaseMessage.InitArg>(arg, true);
						}
					}, 1000);
				}
				return this.categoryClickCommand;
			}
		}

		public virtual ICommand SelectTreatmentsCommand
		{
			get
			{
				if (this.selectTreatmentsCommand == null)
				{
					this.selectTreatmentsCommand = new BaseViewModel.Command(async delegate (object t)
					{
						// A main diagnosis must be chosen first. The operation page receives it
						// together with the current operation list.
						if (Diagnosis == null)
						{
							this.DialogService.Alert("请先选择主要诊断", "错误", "确定");
							return;
						}
						await this.NavigationService.PushAsync<OperationDataViewModel, List<Operation>, bool, Diagnosis>(this.SelectOperationList, false, this.Diagnosis);
					}, 1000);
				}
				return this.selectTreatmentsCommand;
			}
		}

		public ICommand SelectOtherDiseasesCommand
		{
			get
			{
				if (this.selectOtherDiseasesCommand == null)
				{
					this.selectOtherDiseasesCommand = new BaseViewModel.Command(async delegate (object t)
					{
						if (Diagnosis == null)
						{
							this.DialogService.Alert("请先选择主要诊断", "错误", "确定");
							return;
						}
						await this.NavigationService.PushAsync<DiseaseDataViewModel, List<Diagnosis>, bool>(this.SelectOtherDiagnosis, false);
					}, 1000);
				}
				return this.selectOtherDiseasesCommand;
			}
		}

		/// <summary>
		/// Only the first diagnosis of a non-empty list is used, and its long Id is cast to int.
		/// Assigning MainDiseaseCode writes the code into Case and reloads DiseaseOtherData,
		/// replacing the categories shown before.
		/// </summary>
		public virtual void DiseaseListSelected(DiseaseMessage arg1, List<Diagnosis> arg2)
		{
			if (arg2 != null)
			{
				var list = arg2;
				if (list.Count != 0)
				{
					Diagnosis = list[0];
					Case.FirstDiagnosis = this.Diagnosis.Name;
					MainDiseaseCode = (int)Diagnosis.Id;
				}
			}
		}

		protected virtual void Subscribe()
		{
			// Two handlers share the name "Selected" and differ by argument type. A
			// SelectedMessage updates one category's codes, while a List<Diagnosis> sets the main
			// diagnosis.
			this.MessagingService.Subscribe<DiseaseMessage, DiseaseMessage.SelectedMessage>(this, "Selected", this.DiseaseSelected, null);
			this.MessagingService.Subscribe<DiseaseMessage, string>(this, "TnmSelected", this.TnmSelected, null);
			this.MessagingService.Subscribe<DiseaseMessage, List<Diagnosis>>(this, "Selected", this.DiseaseListSelected, null);
			this.MessagingService.Subscribe<DiseaseMessage, List<Diagnosis>>(this, "SelectedList", delegate (DiseaseMessage arg1, List<Diagnosis> arg2)
			{
				if (arg2 != null)
				{
					this.SelectOtherDiagnosis = arg2;
					if (this.SelectOtherDiagnosis != null)
					{
						// OtherDiagnosis holds each diagnosis's string form, joined with commas.
						// The OtherDiseaseCodeChanged hook is started without awaiting it.
						Case.OtherDiagnosis = string.Join(",", this.SelectOtherDiagnosis);
						this.OtherDiseaseCodeChanged();
					}
				}
			}, null);

			this.MessagingService.Subscribe<DiseaseMessage, List<Operation>>(this, "SelectedOperationList", delegate (DiseaseMessage arg1, List<Operation> arg2)
			{
				if (arg2 != null)
				{
					this.SelectOperationList = arg2;
					if (this.SelectOperationList != null)
					{
						Case.OperationNames = string.Join(",", this.SelectOperationList);
						// Ids are joined with commas and the trailing comma is trimmed, so ids 12
						// and 34 give "12,34". An empty list gives an empty string, which clears
						// OperationOtherData through the OperationCodes setter unless the codes
						// were already empty.
						string ids = string.Empty;
						foreach (var x in this.SelectOperationList)
						{
							ids += x.Id + ",";
						}
						OperationCodes = ids.TrimEnd(',');
					}
				}
			}, null);
		}

		protected virtual void Unsubscribe()
		{
			this.MessagingService.Unsubscribe<DiseaseMessage, string>(this, "TnmSelected");
			this.MessagingService.Unsubscribe<DiseaseMessage, List<Diagnosis>>(this, "Selected");
			this.MessagingService.Unsubscribe<DiseaseMessage, List<Diagnosis>>(this, "SelectedList");
			this.MessagingService.Unsubscribe<DiseaseMessage, List<Operation>>(this, "SelectedOperationList");
		}

		/// <summary>
		/// Subscriptions are added each time the page is pushed, and Unsubscribe runs in OnPoped.
		/// </summary>
		public override void OnPushed()
		{
			base.OnPushed();
			this.Subscribe();
		}

		public override void OnPoped()
		{
			base.OnPoped();
			this.Unsubscribe();
		}

		protected virtual async void DiseaseSelected(DiseaseMessage msg, DiseaseMessage.SelectedMessage codes)
		{
			// Looks in DiseaseOtherData first, then in OperationOtherData, and the first title
			// match receives the new codes. DiseaseOtherData must not be null here, because
			// FirstOrDefault throws on a null source.
			var item = this.DiseaseOtherData.FirstOrDefault(c => c.Title == codes.ItemTitle);
			if (item == null)
			{
				if (this.OperationOtherData != null)
				{
					item = this.OperationOtherData.FirstOrDefault(c => c.Title == codes.ItemTitle);
				}
			}
			if (item != null)
			{
				item.SelectedCodes = codes.SelectedCodes;
			}
		}

		private async void TnmSelected(DiseaseMessage sender, string codes)
		{
			// Empty codes are ignored. Otherwise the codes set TnmCode and its display, and also
			// the first TNM category's SelectedCodes, which SaveCase writes as the TNMValues
			// entry.
			if (!string.IsNullOrEmpty(codes))
			{
				TnmCode = codes;
				var item = this.DiseaseOtherData.FirstOrDefault(this.IsTnmStageItem);
				if (item != null)
				{
					item.SelectedCodes = codes;
				}
			}
		}

		protected virtual async Task OperationDateChanged()
		{
		}

		protected virtual async Task OtherDiseaseCodeChanged()
		{
		}

		protected virtual async Task MainDiseaseCodeChanged()
		{
			try
			{
				List<BaseData> otherData;
				// Code 0 clears the diagnosis categories without a lookup. Otherwise the fetched
				// associations replace the collection, dropping earlier selections, and
				// parasModify lets SaveCase overwrite OtherParas. On failure a dialog shows the
				// message and the old data stays.
				if (MainDiseaseCode == 0)
				{
					DiseaseOtherData = new ObservableCollection<CategoryBaseData>();
				}
				else
				{
					otherData = await this.TemplateServiceV2.GetDiagnosisAssociationAsync(MainDiseaseCode);
					DiseaseOtherData = new ObservableCollection<CategoryBaseData>(ConvertOtherData(otherData));
					parasModify = true;
				}
			}
			catch (Exception ex)
			{
				this.DialogService.ShowError(ex.Message);
			}
		}

		protected virtual async Task OperationCodesChanged()
		{
			try
			{
				List<BaseData> otherData;
				// Follows the same pattern as MainDiseaseCodeChanged, keyed on the comma-joined
				// operation id list.
				if (string.IsNullOrEmpty(OperationCodes))
				{
					OperationOtherData = new ObservableCollection<CategoryBaseData>();
				}
				else
				{
					otherData = await this.TemplateServiceV2.GetOperationAssociationAsync(OperationCodes);
					OperationOtherData = new ObservableCollection<CategoryBaseData>(this.ConvertOtherData(otherData));
					parasModify = true;
				}
			}
			catch (Exception ex)
			{
				this.DialogService.ShowError(ex.Message);
			}
		}

		protected virtual async Task SaveCase()
		{
			try
			{
				// An empty emergency number is allowed. A non-empty one must pass
				// RegxData.IsMobile, or nothing is saved.
				if ((!string.IsNullOrEmpty(this.Case.EmergencyMobile)) && (!RegxData.IsMobile(this.Case.EmergencyMobile)))
				{
					this.DialogService.ShowError("紧急联系人电话格式不对。", 3);
					return;
				}

				var tmp = string.Empty;
				var tmpList = new List<string>();
				if (this.DiseaseOtherData != null)
				{
					foreach (var x in this.DiseaseOtherData)
					{
						string stmp = x.Title + ":";
						// TNM entries are written as "title:TNMValues:code". Init reads this
						// form back with the last part as the composite code, so the middle token
						// must stay "TNMValues".
						if (x.ItemCategory == "tnm")
						{
							stmp += "TNMValues:";
							stmp += x.SelectedCodes;
							tmpList.Add(stmp);
							continue;
						}

						if ((x.BaseDataList != null) && x.BaseDataList.Count > 0)
						{
							if (string.IsNullOrEmpty(x.SelectedCodes))
							{
								// A category with no selection still writes "title::", which Init
								// reads back as a category with empty codes.
								stmp = stmp + ":";
								tmpList.Add(stmp);
								continue;
							}
							// Each selected code becomes its own entry, so one category can yield
							// several entries with the same title, and Init rebuilds each as a
							// separate category. For example, codes "3,5" where only id 3 is in
							// the list, titled "G1", give "Grade:3:G1" and "Grade:5:5".
							var ss = x.SelectedCodes.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
							foreach (var code in ss)
							{
								var s = x.BaseDataList.FirstOrDefault(c => c.Id == code);
								if (s != null)
								{
									// Each matched code adds its own "title:code:display" entry.
									tmpList.Add(stmp + s.Id + ":" + s.Title);
								}
								else
									tmpList.Add(x.Title + ":" + code + ":" + code); // a name typed in on the disease page

							}
						}
						else
						{
							// Categories without options, such as those read from OtherParas and
							// never refreshed, write their stored codes and display back
							// unchanged.
							stmp = stmp + x.SelectedCodes + ":";
							stmp += x.SelectedDisplay;
							tmpList.Add(stmp);
						}
					}
				}
				if (this.OperationOtherData != null)
				{
					// Operation categories follow the same rules, except that there is no TNM
					// case.
					foreach (var x in this.OperationOtherData)
					{
						string stmp = x.Title + ":";
						if ((x.BaseDataList != null) && x.BaseDataList.Count > 0)
						{
							if (string.IsNullOrEmpty(x.SelectedCodes))
							{
								stmp += ":";
								tmpList.Add(stmp);
								continue;
							}
							var ss = x.SelectedCodes.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
							foreach (var code in ss)
							{
								var s = x.BaseDataList.FirstOrDefault(c => c.Id == code);
								if (s != null)
								{
									tmpList.Add(stmp + s.Id + ":" + s.Title);
								}
								else
									tmpList.Add(x.Title + ":" + code + ":" + code); // a name typed in on the disease page

							}
						}
						else
						{
							stmp = stmp + x.SelectedCodes + ":";
							stmp += x.SelectedDisplay;
							tmpList.Add(stmp);
						}
					}
				}
				tmp = string.Join(",", tmpList);

				// OtherParas is replaced only after an association reload has run. Otherwise the
				// case keeps the string it came with.
				if (this.parasModify)
				{
					Case.OtherParas = tmp;
				}

				// A missing or non-numeric picker value counts as 0.
				int year = 0;
				int month = 0;
				if ((this.Selected1Data != null) && int.TryParse(this.Selected1Data.Code, out year))
				{

				}

				if ((this.Selected2Data != null) && int.TryParse(this.Selected2Data.Code, out month))
				{

				}

				// The birthday is rebuilt from the current time. An age of 3 years 4 months saved
				// now gives now minus 3 years, then minus 4 more months, so the day and time come
				// from the moment of saving.
				var nowDate = DateTime.Now;
				var birth = nowDate.AddYears(-year).AddMonths(-month);
				Case.PatientBirthday = birth;

				// The returned case is mapped onto OrignCase so the caller's object reflects the
				// save, and then InfoChanged is sent. If ModifyCaseAsync throws, OrignCase is left
				// unchanged.
				var caseres = await this.DoctorFollowupServiceV2.ModifyCaseAsync(Case);
				Mapper.Map<Case, Case>(caseres, this.OrignCase);
				this.MessagingService.Send<CaseMessage>(CaseMessage.Instance, "InfoChanged");
			}
			catch (Exception ex)
			{
				this.DialogService.Toast(ex.Message, 3, null, MaskType.Gradient, true);
			}
		}

		/// <summary>
		/// A "tnm" widget gets no option list and instead sets Stages, so a later tnm record
		/// replaces an earlier one. Every other widget gets a new list copied from AllChildren.
		/// </summary>
		private List<CategoryBaseData> ConvertOtherData(List<BaseData> items)
		{
			var result = new List<CategoryBaseData>();
			foreach (var item in items)
			{
				var x = new CategoryBaseData()
				{
					Code = item.Id,
					Title = item.Title,
					ItemCategory = item.Widget
				};
				if (item.Widget == "tnm")
				{
					this.Stages = item.Stages;
					result.Add(x);
				}
				else
				{
					var assdata = new List<BaseData>();
					assdata.AddRange(item.AllChildren);
					x.BaseDataList = assdata;
					result.Add(x);
				}
			}
			return result;
		}

		/// <summary>
		/// Matches on tnmStageItemCategory, the same value Init assigns to rebuilt TNM entries.
		/// </summary>
		private bool IsTnmStageItem(CategoryBaseData d)
			=> (d.ItemCategory == this.tnmStageItemCategory);
	}
}
