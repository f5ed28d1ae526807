/*
 * Fills the paged doctor list of DoctorListViewModel with the doctors of the hospital passed to
 * Init. The base class does the paging, and this class only supplies each page.
 */
using System.Threading.Tasks;
using Mirolor.XCore;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// The doctors of a hospital the patient picked while looking for a doctor by region, paged.
    /// </summary>
    public class HospitalDoctorListViewModel : DoctorListViewModel
    {
        Hospital hospital;

        protected virtual IPatientBaseService PatientBaseService
        {
            get { return ObjectContainer.Resolve<IPatientBaseService>(); }
        }

        public Hospital Hospital
        {
            get { return hospital; }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // An argument that is not a Hospital leaves hospital null and sets the title to
            // "医生列表".
            hospital = arg as Hospital;
            Title = hospital == null ? "医生列表" : hospital.Name;
        }

        protected override Task<PageableDto<GoodDoctor>> GetPageAsync(int page, int pageSize)
        {
            // With no hospital, every page completes with a null result and no request is sent.
            if (hospital == null)
                return Task.FromResult<PageableDto<GoodDoctor>>(null);
            return PatientBaseService.GetDoctorsByHospital(hospital.Id, page, pageSize);
        }
    }
}
