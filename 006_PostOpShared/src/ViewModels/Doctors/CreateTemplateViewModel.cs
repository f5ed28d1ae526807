/*
 * Collects a name and a standard template for a new custom template. Init fills Diagnoses with the
 * common diagnoses, and SearchCommand replaces that list with the first page of matches. Choosing
 * a diagnosis loads its standard templates into Templates and clears the earlier choice. Next
 * checks the name and the choice, builds a new FollowupTemplate from a deep copy of the chosen
 * template's categories and pushes the section editor with it. Every service failure ends in a
 * toast with the exception's message and leaves the lists as they were.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Newtonsoft.Json;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// Starts a template of the doctor's own: a diagnosis (the common ones, or searched) gives the
    /// standard templates made for it, and the one picked, under the name typed, opens in the
    /// section editor as a new template.
    /// </summary>
    public class CreateTemplateViewModel : BaseViewModel
    {
        string name;
        string key;
        /// <summary>
        /// Starts empty so the bound list has a collection before Init's load finishes, or when
        /// that load fails.
        /// </summary>
        ObservableCollection<Diagnosis> diagnoses = new ObservableCollection<Diagnosis>();
        Diagnosis selectedDiagnosis;
        ObservableCollection<FollowupTemplate> templates = new ObservableCollection<FollowupTemplate>();
        FollowupTemplate selectedTemplate;
        ICommand searchCommand;
        ICommand selectDiagnosisCommand;
        ICommand selectTemplateCommand;
        ICommand nextCommand;

        public CreateTemplateViewModel()
        {
            Title = "新建模板";
        }

        protected virtual ITemplateService TemplateService
        {
            get { return ObjectContainer.Resolve<ITemplateService>(); }
        }

        public string Name
        {
            get { return name; }
            set
            {
                if (string.Equals(name, value, StringComparison.Ordinal))
                    return;
                name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// The words a diagnosis is searched by.
        /// </summary>
        public string Key
        {
            get { return key; }
            set
            {
                if (string.Equals(key, value, StringComparison.Ordinal))
                    return;
                key = value;
                OnPropertyChanged("Key");
            }
        }

        public ObservableCollection<Diagnosis> Diagnoses
        {
            get { return diagnoses; }
            set
            {
                if (diagnoses == value)
                    return;
                diagnoses = value;
                OnPropertyChanged("Diagnoses");
            }
        }

        public Diagnosis SelectedDiagnosis
        {
            get { return selectedDiagnosis; }
            set
            {
                if (selectedDiagnosis == value)
                    return;
                selectedDiagnosis = value;
                OnPropertyChanged("SelectedDiagnosis");
            }
        }

        /// <summary>
        /// The standard templates made for the selected diagnosis.
        /// </summary>
        public ObservableCollection<FollowupTemplate> Templates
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

        public FollowupTemplate SelectedTemplate
        {
            get { return selectedTemplate; }
            set
            {
                if (selectedTemplate == value)
                    return;
                selectedTemplate = value;
                OnPropertyChanged("SelectedTemplate");
            }
        }

        public override async void Init()
        {
            base.Init();
            try
            {
                // A null answer from the service becomes an empty list, so Diagnoses is never set
                // to null here.
                Diagnoses = new ObservableCollection<Diagnosis>(await TemplateService.GetOffenceDiagnosisAsync() ?? new List<Diagnosis>());
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
        }

        public ICommand SearchCommand
        {
            get
            {
                return searchCommand ?? (searchCommand = new Command(async () =>
                {
                    if (string.IsNullOrWhiteSpace(Key))
                    {
                        DialogService.Toast("请输入诊断名称");
                        return;
                    }
                    try
                    {
                        // Only the first page, at most 20 diagnoses, is fetched; nothing here
                        // requests later pages.
                        var page = await TemplateService.SearchDiagnosisAsync(Key.Trim(), 1, 20);
                        // A missing page or missing list shows as an empty result rather than
                        // keeping the earlier diagnoses.
                        Diagnoses = new ObservableCollection<Diagnosis>(page == null || page.List == null ? new List<Diagnosis>() : page.List);
                    }
                    catch (Exception ex)
                    {
                        DialogService.Toast(ex.Message);
                    }
                }, 1000));
            }
        }

        public ICommand SelectDiagnosisCommand
        {
            get
            {
                return selectDiagnosisCommand ?? (selectDiagnosisCommand = new Command(async t =>
                {
                    // The command parameter is the tapped item; anything that is not a Diagnosis
                    // is ignored.
                    var diagnosis = t as Diagnosis;
                    if (diagnosis != null)
                        await SelectDiagnosis(diagnosis);
                }, 1000));
            }
        }

        public async Task SelectDiagnosis(Diagnosis diagnosis)
        {
            SelectedDiagnosis = diagnosis;
            // Cleared before the load so a template of the previously selected diagnosis can never
            // reach Next; if the load fails, it stays null.
            SelectedTemplate = null;
            try
            {
                Templates = new ObservableCollection<FollowupTemplate>(await TemplateService.GetStandardTemplates4Custom(diagnosis.Id) ?? new List<FollowupTemplate>());
                // With exactly one standard template, that template is selected at once, so the
                // doctor can go on without tapping it. With none, a toast says so, and Next will
                // refuse to continue.
                if (Templates.Count == 0)
                    DialogService.Toast("该诊断没有标准模板");
                else if (Templates.Count == 1)
                    SelectedTemplate = Templates[0];
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
        }

        public ICommand SelectTemplateCommand
        {
            get
            {
                return selectTemplateCommand ?? (selectTemplateCommand = new Command(t =>
                {
                    // A parameter that is not a FollowupTemplate clears the selection.
                    SelectedTemplate = t as FollowupTemplate;
                }));
            }
        }

        /// <summary>
        /// The new template keeps the standard template's id until it is saved (the category
        /// editors read the standard items and medicines by it) and a copy of its sections.
        /// </summary>
        public ICommand NextCommand
        {
            get
            {
                return nextCommand ?? (nextCommand = new Command(async () => await Next(), 1000));
            }
        }

        public async Task Next()
        {
            // Both checks use a blocking alert rather than a toast and stop before anything is
            // built or pushed.
            if (string.IsNullOrWhiteSpace(Name))
            {
                DialogService.Alert("请输入模板名称", "错误", "确定");
                return;
            }
            if (SelectedTemplate == null)
            {
                DialogService.Alert("请选择标准模板", "错误", "确定");
                return;
            }
            // Both Id and SysId take the standard template's id, and the name is trimmed, so "
            // Knee  " becomes "Knee". Categories are copied by serializing and deserializing them,
            // which gives new CategoryItem objects and new items inside them. As a result, edits
            // in the section editor do not change the standard template still listed in Templates.
            var template = new FollowupTemplate
            {
                Id = SelectedTemplate.Id,
                SysId = SelectedTemplate.Id,
                Name = Name.Trim(),
                Categories = JsonConvert.DeserializeObject<ObservableCollection<CategoryItem>>(JsonConvert.SerializeObject(SelectedTemplate.Categories))
            };
            await NavigationService.PushAsync<TemplateSectionViewModel, FollowupTemplate, bool>(template, true, true);
        }
    }
}
