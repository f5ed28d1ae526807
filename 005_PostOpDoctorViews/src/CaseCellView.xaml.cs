/*
 * A grid cell for a case that forwards taps to commands supplied through bindable properties,
 * passing its own BindingContext as the command parameter. A tap anywhere on the cell runs
 * TapCommand, while a tap on the attendance status area runs AttendanceStatusCommand.
 */
using System.Linq.Expressions;
using System.Windows.Input;

using Xamarin.Forms;
using PostOp.Shared.ViewModels;

namespace PostOp.Doctor.Views
{
    public partial class CaseCellView : Grid
    {
		public static double CellHeight = 75;

		/// <summary>
		/// Both command properties default to null and bind one way, so the cell only reads the
		/// commands that its parent binds to it.
		/// </summary>
		public static readonly BindableProperty TapCommandProperty = BindableProperty.Create<CaseCellView, ICommand>(p => p.TapCommand, null, defaultBindingMode: BindingMode.OneWay);
		public static readonly BindableProperty AttendanceStatusCommandProperty = BindableProperty.Create<CaseCellView, ICommand>(p => p.AttendanceStatusCommand, null, defaultBindingMode: BindingMode.OneWay);

		public ICommand TapCommand
		{
            get { return (ICommand) GetValue(TapCommandProperty); }
			set { SetValue(TapCommandProperty, value); }
		}

		public ICommand AttendanceStatusCommand
		{
			get { return (ICommand)GetValue(AttendanceStatusCommandProperty); }
			set { SetValue(AttendanceStatusCommandProperty, value); }
		}

		public CaseCellView()
		{
			InitializeComponent();
			// Each handler reads its command at tap time, so a command bound after construction is
			// still used, and an unset command makes the tap do nothing.
			GestureRecognizers.Add(new TapGestureRecognizer((sender, e) => 
			{  
				if (TapCommand != null)
				{
					TapCommand.Execute(BindingContext);
				}
			}));
			layout_attendanceStatus.GestureRecognizers.Add(new TapGestureRecognizer((sender, e) =>
			{  
				if (AttendanceStatusCommand != null)
				{
					AttendanceStatusCommand.Execute(BindingContext);
				}
			}));
		}
    }
}
