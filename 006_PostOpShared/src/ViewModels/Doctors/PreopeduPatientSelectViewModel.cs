using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// Sending a pre-operation education article (a Guide) to patients: the patient select screen's
    /// two lists, not sent and sent, under the names the page reads; the not-sent list's send is
    /// the screen's. The page hands the lists to its tabs once Guide is set.
    /// </summary>
    public class PreopeduPatientSelectViewModel : PatientSelectViewModel
    {
        Guide guide;

        public PreopeduPatientSelectViewModel()
        {
            PreopeduPatientUnsendList.SendCommand = SendCommand;
        }

        public UnGuideListViewModel PreopeduPatientUnsendList
        {
            get { return (UnGuideListViewModel)UnGuideList; }
        }

        public GuidedListViewModel PreopeduPatientSendedList
        {
            get { return (GuidedListViewModel)GuidedList; }
        }

        public Guide Guide
        {
            get { return guide; }
            set
            {
                if (guide == value)
                    return;
                guide = value;
                OnPropertyChanged("Guide");
            }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            Guide = arg as Guide;
        }
    }
}
