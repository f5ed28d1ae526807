namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The first name of the create-team screen: the same form as CreateTeamV2ViewModel.
    /// </summary>
    public class CreateTeamViewModel : CreateTeamV2ViewModel
    {
    }
}
