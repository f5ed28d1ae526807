/*
 * Case list view model with a fixed title, whose empty state comes from statistics.
 */
namespace PostOp.Shared.ViewModels.Doctors
{
    public class PatientListViewModel : CaseListViewModel
    {
        public PatientListViewModel()
        {
            Title = "随访患者";
        }

        public override bool NoData => StatisticData.AllFupPatientCount == 0;
    }
}
