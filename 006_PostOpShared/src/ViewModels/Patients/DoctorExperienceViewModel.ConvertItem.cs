using System.Collections.Generic;
using System.Linq;
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Patients
{
    public partial class DoctorExperienceViewModel
    {
        /// <summary>
        /// The name of the disease with this id in the statistics' disease list (Code = id,
        /// Name = name); an id the list lacks gives an empty name.
        /// </summary>
        static string ConvertItem(List<DictItem> diseases, long diseaseId)
        {
            var disease = diseases.FirstOrDefault(d => d.Code == diseaseId.ToString());
            return disease == null ? string.Empty : disease.Name;
        }
    }
}
