namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The first name of the create-team screen: the same form as CreateTeamV2Page.
    /// </summary>
    public class CreateTeamPage : CreateTeamV2Page
    {
    }
}
