using Xamarin.Forms;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// Shown after a feedback is saved. The survey's (withAdditional) also offers the saved item's
    /// detail; the detail page's has only the OK button.
    /// </summary>
    public partial class FeedbackSurveyConfirmView : ContentView
    {
        public FeedbackSurveyConfirmView(bool withAdditional)
        {
            InitializeComponent();
            additionalButton.IsVisible = withAdditional;
            if (!withAdditional)
                okButton.RemoveBinding(Button.CommandProperty);
        }

        public Button OKButton
        {
            get { return okButton; }
        }

        public Button AdditionalButton
        {
            get { return additionalButton; }
        }
    }
}
