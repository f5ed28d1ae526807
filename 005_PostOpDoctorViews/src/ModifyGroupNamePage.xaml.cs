/*
 * The group rename page turns off the first-load animation before its XAML is built.
 */
using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// Renames a chat group.
    /// </summary>
    public partial class ModifyGroupNamePage : BaseView
    {
        public ModifyGroupNamePage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
