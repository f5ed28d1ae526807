using Mirolor.XForms.Views;

namespace PostOp.Doctor.ViewCells
{
    /// <summary>
    /// One tab of the case statistics: the categories with their case counts.
    /// </summary>
    public partial class DiagnoseCatalogPage : ExtContentView
    {
        public DiagnoseCatalogPage()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// The by-treatment tab: the same list as the by-diagnosis one.
    /// </summary>
    public class OperationCatalogPage : DiagnoseCatalogPage
    {
    }
}
