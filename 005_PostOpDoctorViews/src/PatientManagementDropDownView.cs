/*
 * Shows PatientsStatistics items in a repeater whose source binding path the caller supplies, and
 * passes each tapped item to a caller callback. Expand slides the inner layout down into place or
 * back up out of view on platforms other than Android.
 */
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;
using XLabs.Forms.Controls;
using PostOp.Shared.Models;
using System.Threading.Tasks;
using System;

namespace PostOp.Doctor.Views
{
    public partial class PatientManagementDropDownView : ContentView
    {
		/// <summary>
		/// The height is a constant 46 and is readable without an instance.
		/// </summary>
		public static int ViewHeight
		{
			get { return 46; }
		}

		private Action<PatientsStatistics> onItemClicked;

		public PatientManagementDropDownView(Action<PatientsStatistics> onItemClicked, string itemsSource)
        {
            InitializeComponent ();

			this.onItemClicked = onItemClicked;

			repeaterView.SetBinding (RepeaterView<PatientsStatistics>.ItemsSourceProperty, itemsSource);

			// A tap is ignored when no callback was given or the tapped object is not a
			// PatientsStatistics.
			repeaterView.ItemClickCommand = new Command((obj) => 
			{
				var item = obj as PatientsStatistics;
				if(this.onItemClicked != null)
				{
					if(item != null)
						this.onItemClicked(item);
				}
			});
        }

		public async Task<bool> Expand(bool isExpand = true)
		{
			// On Android nothing animates and the method reports true at once.
			if (Device.OS == TargetPlatform.Android)
				return true;
			if (isExpand)
			{
				// Snaps the layout in 0 ms to one full height above its slot, so the 200 ms slide
				// starts out of view; with a height of 46 it starts at y = -46.
				await this.layout.LayoutTo(new Rectangle(0, -this.layout.Height, this.layout.Width, this.layout.Height), 0);
				return await this.layout.LayoutTo(new Rectangle(0, 0, this.layout.Width, this.layout.Height), 200);
			}
			else
			{
				return await this.layout.LayoutTo(new Rectangle(0, -this.layout.Height, this.layout.Width, this.layout.Height), 200);
			}
		}
    }
}
