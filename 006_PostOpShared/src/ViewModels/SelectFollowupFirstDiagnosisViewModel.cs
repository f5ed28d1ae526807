/*
 * Finds the template category for a case, lists that category's first diagnoses, and turns the
 * picked diagnosis into template content for the case. Init takes the case, and the first
 * appearance runs Refresh, which settles templateCode and fills Diseases. Select reuses that
 * templateCode together with the case's own diagnosis and operation fields to fetch the content,
 * then opens it modally.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Newtonsoft.Json;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// The first diagnoses of the case's template category (else of the doctor's first one): the
    /// plan the server makes for the case and the diagnosis picked opens in the template web page,
    /// whose submit makes it the case's plan (see SelectFollowupTemplateViewModel).
    /// </summary>
    public class SelectFollowupFirstDiagnosisViewModel : BaseViewModel
    {
        Case @case;
        /// <summary>
        /// Set by Refresh and read by Select, so Select depends on Refresh having run.
        /// </summary>
        string templateCode;
        ObservableCollection<BaseData> diseases = new ObservableCollection<BaseData>();
        ICommand selectCommand;

        public SelectFollowupFirstDiagnosisViewModel()
        {
            Title = "选择主要诊断";
        }

        protected virtual ITemplateService TemplateService
        {
            get { return ObjectContainer.Resolve<ITemplateService>(); }
        }

        protected virtual IDoctorFollowupService FollowupService
        {
            get { return ObjectContainer.Resolve<IDoctorFollowupService>(); }
        }

        public Case Case
        {
            get { return @case; }
            set
            {
                if (@case == value)
                    return;
                @case = value;
                OnPropertyChanged("Case");
            }
        }

        public ObservableCollection<BaseData> Diseases
        {
            get { return diseases; }
            set
            {
                if (diseases == value)
                    return;
                diseases = value;
                OnPropertyChanged("Diseases");
            }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // A non-Case argument leaves Case null, and then nothing loads when the page appears.
            Case = arg as Case;
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear && Case != null)
                await Refresh();
        }

        public async Task Refresh()
        {
            try
            {
                templateCode = Case.TemplateCode;
                // With no code on the case, the doctor's first template supplies one. With no
                // templates the code stays null, and the disease request is made with null.
                if (string.IsNullOrEmpty(templateCode))
                {
                    var templates = await FollowupService.GetTemplatesAsync();
                    var first = templates == null || templates.Templates == null ? null : templates.Templates.FirstOrDefault();
                    templateCode = first == null ? null : first.Code;
                }
                var tree = await FollowupService.GetDiseaseAsync(templateCode);
                // A null tree or a null item list shows as an empty list.
                Diseases = new ObservableCollection<BaseData>(tree == null || tree.Items == null ? new List<BaseData>() : tree.Items);
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
            // Cleared after a failure too, so a later appearance does not retry; only the first
            // appearance loads.
            IsFirstAppear = false;
        }

        public ICommand SelectCommand
        {
            // The tapped row passes its BaseData as the parameter; anything else arrives as null
            // and is ignored.
            get { return selectCommand ?? (selectCommand = new Command(async t => await Select(t as BaseData), 1000)); }
        }

        public async Task Select(BaseData disease)
        {
            if (disease == null)
                return;
            try
            {
                var content = await TemplateService.GetTemplateByDiseaseAsync(Case.Id, templateCode, disease.Title, disease.Code,
                    Case.OtherDiagnosisCodes, Case.OperationNames, Case.OperationCode, Case.OtherParas);
                // The template carries only the diagnosis title as its name and no id. The web
                // page gets it both as an object and as JSON, along with the fetched content.
                var template = new FupTemplateDto { Name = disease.Title };
                await NavigationService.PushModalAsync<TemplateHtmlViewModel, FupTemplateDto, string, string>(template, JsonConvert.SerializeObject(template), content);
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
        }
    }
}
