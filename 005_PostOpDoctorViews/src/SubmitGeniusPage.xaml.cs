/*
 * Loads the page's XAML with the first-load animation turned off and adds no code-behind logic of
 * its own.
 */
using PostOp.Shared;
using Mirolor.XCore.Mvvm;
using Mirolor.XForms.Services;
using Mirolor.XForms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Mirolor.XForms.Controls;

namespace PostOp.Doctor.Views
{
    public partial class SubmitGeniusPage : BaseView
    {
        public SubmitGeniusPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
