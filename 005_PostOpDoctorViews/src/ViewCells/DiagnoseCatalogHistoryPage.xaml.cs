using Mirolor.XForms.Views;

namespace PostOp.Doctor.ViewCells
{
    /// <summary>
    /// One tab of the history data: the categories with their case counts; a tapped row asks for
    /// its new count.
    /// </summary>
    public partial class DiagnoseCatalogHistoryPage : ExtContentView
    {
        public DiagnoseCatalogHistoryPage()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// The by-treatment tab: the same list as the by-diagnosis one.
    /// </summary>
    public class OperationCatalogHistoryPage : DiagnoseCatalogHistoryPage
    {
    }
}
