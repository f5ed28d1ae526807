/*
 * Loads the disease templates, lets the patient choose one, then sends them to a disease page
 * twice. The first visit picks the main diagnosis from the template's disease tree; the second
 * picks the operations of that diagnosis. The disease page answers with a "Selected" message,
 * subscribed only while this page is on the stack, and Selected tells the two answers apart by
 * item title. Picks are held as comma-separated codes and names and reset in order: a new template
 * clears everything, and a new diagnosis clears the operation. Save checks the template, the date
 * and the picks, then creates the case through the follow-up service.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// The patient files a case from a disease template (病患建档): picks the template, then the main
    /// diagnosis and the operation on the disease pages (answered by DiseaseMessage "Selected",
    /// told apart by their titles), and saves it with the operation date; the plan is made from
    /// the template (sent as CaseMessage "Added").
    /// </summary>
    public class TemplateListViewModel : BaseViewModel
    {
        /// <summary>
        /// Each title is both the disease page's title and the key Selected uses to route its
        /// answer, so changing one string changes both.
        /// </summary>
        public const string DiagnosisTitle = "主要诊断";
        public const string OperationTitle = "治疗方式";

        /// <summary>
        /// Resolved once, on first use of PatientFollowupServiceV2, and cached.
        /// </summary>
        IPatientFollowupService patientFollowupServiceV2;
        ObservableCollection<Template> templates;
        Template template;
        DateTime? operationDate = DateTime.Today;
        string diagnosisName;
        string diagnosisCode;
        string operationNames;
        string operationCodes;
        ICommand refreshCommand;
        ICommand selectTemplateCommand;
        ICommand selectMainDiseaseCommand;
        ICommand selectTreatmentsCommand;
        ICommand saveCommand;

        public TemplateListViewModel()
        {
            Title = "选择疾病类型";
            // Starts empty so the list and Selected have a collection before Load returns.
            Templates = new ObservableCollection<Template>();
        }

        protected virtual IPatientFollowupService PatientFollowupServiceV2
        {
            get { return patientFollowupServiceV2 ?? (patientFollowupServiceV2 = ObjectContainer.Resolve<IPatientFollowupService>()); }
        }

        public ObservableCollection<Template> Templates
        {
            get { return templates; }
            set
            {
                if (templates == value)
                    return;
                templates = value;
                OnPropertyChanged("Templates");
            }
        }

        /// <summary>
        /// The chosen template; choosing another drops the diagnosis and operation picked under the
        /// last one.
        /// </summary>
        public Template Template
        {
            get { return template; }
            set
            {
                if (template == value)
                    return;
                template = value;
                OnPropertyChanged("Template");
                // Runs only when the template really changes; each of the four setters raises its
                // own change notice.
                DiagnosisName = DiagnosisCode = OperationNames = OperationCodes = null;
            }
        }

        public DateTime? OperationDate
        {
            get { return operationDate; }
            set
            {
                if (operationDate == value)
                    return;
                operationDate = value;
                OnPropertyChanged("OperationDate");
            }
        }

        public string DiagnosisName
        {
            get { return diagnosisName; }
            set
            {
                if (string.Equals(diagnosisName, value, StringComparison.Ordinal))
                    return;
                diagnosisName = value;
                OnPropertyChanged("DiagnosisName");
            }
        }

        public string DiagnosisCode
        {
            get { return diagnosisCode; }
            set
            {
                if (string.Equals(diagnosisCode, value, StringComparison.Ordinal))
                    return;
                diagnosisCode = value;
                OnPropertyChanged("DiagnosisCode");
            }
        }

        public string OperationNames
        {
            get { return operationNames; }
            set
            {
                if (string.Equals(operationNames, value, StringComparison.Ordinal))
                    return;
                operationNames = value;
                OnPropertyChanged("OperationNames");
            }
        }

        public string OperationCodes
        {
            get { return operationCodes; }
            set
            {
                if (string.Equals(operationCodes, value, StringComparison.Ordinal))
                    return;
                operationCodes = value;
                OnPropertyChanged("OperationCodes");
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (!IsFirstAppear)
                return;
            // The flag is cleared only after Load ends; Load catches every exception, so it always
            // ends.
            await Load();
            IsFirstAppear = false;
        }

        public override void OnPushed()
        {
            base.OnPushed();
            MessagingService.Subscribe<DiseaseMessage, DiseaseMessage.SelectedMessage>(this, "Selected", (s, m) => Selected(m));
        }

        public override void OnPoped()
        {
            base.OnPoped();
            MessagingService.Unsubscribe<DiseaseMessage, DiseaseMessage.SelectedMessage>(this, "Selected");
        }

        async Task Load()
        {
            try
            {
                var result = await PatientFollowupServiceV2.GetTemplatesAsync();
                // Missing lists count as empty, and the main templates come before the others,
                // e.g. lists of 3 and 2 give 5 items in that order; a new collection replaces the
                // old one.
                Templates = new ObservableCollection<Template>((result.Templates ?? new List<Template>()).Concat(result.MoreTemplates ?? new List<Template>()));
            }
            catch (Exception ex)
            {
                // On failure the earlier list stays in place.
                DialogService.Toast(ex.Message);
            }
        }

        /// <summary>
        /// Takes what a disease page chose (the page then pops itself): the codes, and their names
        /// from the list it chose from. A diagnosis leads straight into the operation pick.
        /// </summary>
        public void Selected(DiseaseMessage.SelectedMessage message)
        {
            // The department the page chose from, which it may have switched to.
            Template = Templates.FirstOrDefault(t => t.Code == message.TemplateCode) ?? Template;
            // A switched template has already cleared the old picks through its setter; the same
            // template clears nothing. Empty entries are dropped: "3,,7" gives the codes 3 and 7,
            // and a null code string gives none.
            var codes = (message.SelectedCodes ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // Each code is looked up by Id in the list the page chose from. Codes with no match
            // add no name, so there can be fewer names than codes; Display is used before Title.
            var names = string.Join(",", codes.Select(c => (message.BaseDataList ?? new List<BaseData>()).FirstOrDefault(d => d.Id == c))
                                              .Where(d => d != null).Select(d => d.Display ?? d.Title));
            if (message.ItemTitle == DiagnosisTitle)
            {
                // Codes are joined again without the empty entries, e.g. "3,7".
                DiagnosisCode = string.Join(",", codes);
                DiagnosisName = names;
                // Operations belong to a diagnosis, so a new diagnosis drops the old operation
                // choice.
                OperationNames = OperationCodes = null;
                // With no code chosen the chain stops, and Save later alerts about the missing
                // diagnosis.
                if (codes.Length > 0)
                    SelectTreatmentsCommand.Execute(null);
            }
            else if (message.ItemTitle == OperationTitle)
            {
                OperationCodes = string.Join(",", codes);
                OperationNames = names;
            }
        }

        /// <summary>
        /// Reads Template.Code, so a template must be chosen before this runs.
        /// </summary>
        async Task PushDiseasePage(string title, List<BaseData> datas)
        {
            // Custom entries and search are off, so the page offers only the given items.
            var arg = new DiseaseMessage.InitArg
            {
                Title = title,
                TemplateCode = Template.Code,
                BaseDatas = datas,
                EnableCustom = false,
                EnableSearch = false
            };
            await NavigationService.PushAsync<DiseaseViewModel, DiseaseMessage.InitArg>(arg);
        }

        /// <summary>
        /// Checks the template, date, diagnosis and operation in that order; the first gap alerts
        /// and returns before any service call.
        /// </summary>
        public async Task Save()
        {
            if (Template == null)
            {
                DialogService.Alert("请先选择疾病类型", "错误", "确定");
                return;
            }
            if (!OperationDate.HasValue)
            {
                DialogService.Alert("请填写手术日期", "错误", "确定");
                return;
            }
            if (string.IsNullOrEmpty(DiagnosisCode))
            {
                DialogService.Alert("请先选择主要诊断", "错误", "确定");
                return;
            }
            if (string.IsNullOrEmpty(OperationCodes))
            {
                DialogService.Alert("请先选择治疗方式", "错误", "确定");
                return;
            }
            try
            {
                DialogService.ShowLoading("正在生成新的康复计划");
                var patient = ObjectContainer.Resolve<IContextService>().CurrentPatient;
                // With no current patient the sex sent is SexType.Unkonwn; otherwise it is the
                // patient's Sex as an int.
                var sex = patient == null ? (int)SexType.Unkonwn : (int)patient.Sex;
                await PatientFollowupServiceV2.AddCase(sex, Template.Code, DiagnosisName, DiagnosisCode, OperationNames, OperationCodes, OperationDate);
                DialogService.HideLoading();
                DialogService.Toast("操作成功");
                // Sent before popping, so case lists can reload.
                MessagingService.Send(CaseMessage.Instance, "Added");
                await NavigationService.PopAsync();
            }
            catch (Exception ex)
            {
                DialogService.HideLoading();
                DialogService.Toast(ex.Message);
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                return refreshCommand ?? (refreshCommand = new Command(async () =>
                {
                    await Load();
                    // Reached on every refresh because Load handles its own errors, so the refresh
                    // spinner always stops.
                    IsRefreshing = false;
                }, 1000));
            }
        }

        /// <summary>
        /// The parameter is the template tapped; its diagnoses are picked next.
        /// </summary>
        public ICommand SelectTemplateCommand
        {
            get
            {
                return selectTemplateCommand ?? (selectTemplateCommand = new Command(t =>
                {
                    // Any parameter that is not a Template is ignored.
                    var tapped = t as Template;
                    if (tapped == null)
                        return;
                    // Setting the template first clears the old picks; then the diagnosis pick
                    // opens at once.
                    Template = tapped;
                    SelectMainDiseaseCommand.Execute(null);
                }, 1000));
            }
        }

        /// <summary>
        /// Opens the template's disease tree (its root, whose items are the diseases, and below).
        /// </summary>
        public ICommand SelectMainDiseaseCommand
        {
            get
            {
                return selectMainDiseaseCommand ?? (selectMainDiseaseCommand = new Command(async () =>
                {
                    if (Template == null)
                    {
                        DialogService.Alert("请先选择疾病类型", "错误", "确定");
                        return;
                    }
                    try
                    {
                        // The root goes first, followed by all its descendants, as one flat list.
                        var root = await PatientFollowupServiceV2.GetDiseaseAsync(Template.Code);
                        await PushDiseasePage(DiagnosisTitle, new List<BaseData> { root }.Concat(root.AllChildren).ToList());
                    }
                    catch (Exception ex)
                    {
                        DialogService.Toast(ex.Message);
                    }
                }, 1000));
            }
        }

        /// <summary>
        /// Opens the operations of the chosen diagnosis.
        /// </summary>
        public ICommand SelectTreatmentsCommand
        {
            get
            {
                return selectTreatmentsCommand ?? (selectTreatmentsCommand = new Command(async () =>
                {
                    // Without a diagnosis code there is nothing to look operations up by, so it
                    // alerts and stops.
                    if (string.IsNullOrEmpty(DiagnosisCode))
                    {
                        DialogService.Alert("请先选择主要诊断", "错误", "确定");
                        return;
                    }
                    try
                    {
                        // DiagnosisCode may hold several comma-joined codes, passed on as one
                        // string.
                        var list = await PatientFollowupServiceV2.GetOperationAsync(Template.Code, DiagnosisCode);
                        var items = list.Items ?? new List<BaseData>();
                        // Top-level items come first, then every item's descendants; a null Items
                        // list gives an empty page.
                        await PushDiseasePage(OperationTitle, items.Concat(items.SelectMany(i => i.AllChildren)).ToList());
                    }
                    catch (Exception ex)
                    {
                        DialogService.Toast(ex.Message);
                    }
                }, 1000));
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new Command(async () => await Save(), 1000));
            }
        }
    }
}
