/*
 * A drop-down list of patient statistics that hands a clicked item to a caller-supplied callback
 * and slides its layout in or out on non-Android platforms. The repeater's items come from a
 * binding path given by the caller.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;

using Device = Xamarin.Forms.Device;


using XLabs.Forms.Controls;
using PostOp.Shared.Models;

namespace PostOp.Doctor.Views
{
    public partial class CaseDropDownView : ContentView
    {
		private Action<PatientsStatistics> onItemClicked;

		public CaseDropDownView(Action<PatientsStatistics> onItemClicked, string itemsSource)
		{
			InitializeComponent();
			this.onItemClicked = onItemClicked;

			// itemsSource is a binding path rather than a collection, and it resolves against this
			// view's BindingContext.
			repeaterView.SetBinding(RepeaterView<PatientsStatistics>.ItemsSourceProperty, 
			                        itemsSource);
			
			this.repeaterView.ItemClickCommand = new Command(
			obj =>
			{
                var viewModel = obj as PatientsStatistics;
				if (this.onItemClicked != null && viewModel != null)
					this.onItemClicked(viewModel);
                return;
			}); 
		}

		public async Task<bool> Expand(bool isExpand = true)
		{
            // On Android no animation runs, and the call returns true at once.
            if (Device.OS == TargetPlatform.Android)
                 return true;

			if (isExpand)
			{
				// Jump instantly to one full height above the origin, so the 200 ms move always
				// starts hidden, for example from y=-46 to y=0 for a 46-high layout.
				await layout.LayoutTo(new Rectangle(0, -layout.Height, layout.Width, layout.Height), 0);
				return await layout.LayoutTo(new Rectangle(0, 0, layout.Width, layout.Height), 200);
			}
			else
			{
				return await layout.LayoutTo(new Rectangle(0, -layout.Height, layout.Width, layout.Height), 200);
			}
		}

		public static int ViewHeight
		{
			get 
			{
				return 46;
			}
		}
    }
}
