using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Mirolor.XCore;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// The patient app's disease picker (DiseasePage, opened by TemplateListViewModel): the
    /// doctors' picker, with the templates and a template's diseases loaded through the patient's
    /// follow-up service, which the patient app registers.
    /// </summary>
    public class DiseaseViewModel : Doctors.DiseaseViewModel
    {
        IPatientFollowupService patientFollowupServiceV2;

        protected virtual IPatientFollowupService PatientFollowupServiceV2
        {
            get { return patientFollowupServiceV2 ?? (patientFollowupServiceV2 = ObjectContainer.Resolve<IPatientFollowupService>()); }
        }

        protected override async Task GetTemplates()
        {
            DialogService.ShowLoading("正在获取数据");
            var templatesForSelect = await PatientFollowupServiceV2.GetTemplatesAsync();
            Templates = new ObservableCollection<Template>(templatesForSelect.Templates ?? new List<Template>());
            MoreTemplates = new ObservableCollection<Template>(templatesForSelect.MoreTemplates ?? new List<Template>());
            DialogService.HideLoading();
        }

        /// <summary>
        /// The template's disease tree: its root, whose items are the diseases, and below.
        /// </summary>
        protected override async Task<List<BaseData>> GetDiseases()
        {
            DialogService.ShowLoading("正在获取诊断");
            var root = await PatientFollowupServiceV2.GetDiseaseAsync(TemplateCode);
            DialogService.HideLoading();
            return new List<BaseData> { root }.Concat(root.AllChildren).ToList();
        }
    }
}
