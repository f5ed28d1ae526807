namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// The patient app's knowledge tab, under the name the App registers and MainPage creates: the
    /// reading page's view model (recommended guides, common questions, recovery guidance and
    /// pre-operation education).
    /// </summary>
    public class KnowledgeViewModel : PostOp.Shared.Patients.ReadingMaterialViewModel
    {
    }
}
