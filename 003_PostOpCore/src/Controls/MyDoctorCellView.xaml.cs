/*
 * Code-behind for a XAML view; the constructor loads its markup through InitializeComponent.
 */
using Xamarin.Forms;

namespace PostOp.Core.Controls
{
    public partial class MyDoctorCellView : ContentView
    {
        public MyDoctorCellView()
        {
            InitializeComponent();
        }
    }
}
