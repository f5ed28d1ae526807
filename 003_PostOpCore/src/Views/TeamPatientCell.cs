/*
 * A list cell for a patient, built in code. A photo with a favorite marker sits on the left. To
 * its right is a column holding the name, the sex/age tag, the post-operation date tag and an
 * optional status line, followed by the first diagnosis and the operation names. A one-pixel
 * separator runs along the bottom. Property names have defaults that callers can override, and an
 * optional path prefixes most bindings. Tapping the cell executes TapCommand with the Case taken
 * from the binding context.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;
using PostOp.Core.Converters;
using PostOp.Shared.Models;
using Mirolor.XForms.Controls;
using System.Windows.Input;

namespace PostOp.Core.Views
{
	public class TeamPatientCell : ViewCell
	{
		public TeamPatientCell() : this(null)
		{
		}

		/// <summary>
		/// Here timePropertyName is null, so the status line shows the whole context passed through
		/// the status converter.
		/// </summary>
		public TeamPatientCell(string path) : this(path, null, null, null, null, null, null, true, null)
		{
		}

		public TeamPatientCell(bool showStatus, string timePropertyName) : this(null, null, null, null, null, null, null, showStatus, timePropertyName)
		{
		}
		#region TapCommand
		public static readonly BindableProperty TapCommandProperty =
			BindableProperty.Create<TeamPatientCell, ICommand>(p => p.TapCommand, null, propertyChanged: null);

		public ICommand TapCommand
		{
			get { return (ICommand)GetValue(TapCommandProperty); }
			set
			{
				// Assigning the same command again returns early, with no SetValue and no change
				// notification.
				if (this.TapCommand == value)
				{
					return;
				}
				SetValue(TapCommandProperty, value);
				OnPropertyChanged("TapCommand");
			}
		}
		#endregion

		void Label_PropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == Label.TextProperty.PropertyName)
			{
				Label label = sender as Label;
				label.IsVisible = !string.IsNullOrEmpty(label.Text);
			}
		}
		private string patientNamePropertyName = "PatientName";
		private string firstDiagnosisPropertyName = "FirstDiagnosis";
		private string operationNamesPropertyName = "OperationNames";
		public TeamPatientCell(string path, string patientNamePropertyName, string firstDiagnosisPropertyName, string operationNamesPropertyName, string sexPropertyName, string agePropertyName, string postOperationDatePropertyName, bool showStatus, string timePropertyName)
		{
			var converter = new StringToVisibleConverter();
			var statusConveter = new FlupStatusConveter();

			// For a non-empty path, dicPath gets a trailing dot, so "Case" plus "PatientName"
			// binds to "Case.PatientName". The raw path goes on to SexFrame and TimeFrame, which
			// add their own dot.
			var dicPath = path;
			if (!string.IsNullOrEmpty(path))
			{
				dicPath = path + ".";
			}

			if (!string.IsNullOrEmpty(patientNamePropertyName))
			{
				this.patientNamePropertyName = patientNamePropertyName;
			}

			if (!string.IsNullOrEmpty(firstDiagnosisPropertyName))
			{
				this.firstDiagnosisPropertyName = firstDiagnosisPropertyName;
			}

			if (!string.IsNullOrEmpty(operationNamesPropertyName))
			{
				this.operationNamesPropertyName = operationNamesPropertyName;
			}

			// The photo and the favorite marker bind to fixed names on the cell's own context,
			// with no path prefix.
			var photoLayout = new PatientPhotoLayout ("PatientPhoto", "IsFavorite")
			{ 
				HeightRequest = 50, 
				WidthRequest = 50
			};

			Label namelabel = new Label ()
			{ 
				HorizontalOptions = LayoutOptions.Start, 
				VerticalOptions = LayoutOptions.Center,
				TextColor = Color.FromHex("139b85"),
				FontSize = 16,
			};

			namelabel.SetBinding (Label.TextProperty, dicPath + this.patientNamePropertyName);

			var sexFrame = new SexFrame(path, sexPropertyName, agePropertyName);
			var timeFrame = new TimeFrame(path, postOperationDatePropertyName);

			var levelLayout = new StackLayout () {
				Orientation = StackOrientation.Horizontal,

				Children = { namelabel, sexFrame, timeFrame }
			};

			if(showStatus)
			{
				Label stateLabel = new Label ()
				{ 
					HorizontalOptions = LayoutOptions.EndAndExpand, 
					VerticalOptions = LayoutOptions.Center,
					TextColor = AppColors.GrayTextColor,
					XAlign = TextAlignment.End,
					FontSize = 12,
				};
				// Given a timePropertyName, the label shows that property of the context as is.
				// Otherwise the whole context goes through FlupStatusConveter.
				if(!string.IsNullOrEmpty(timePropertyName))
				{
					stateLabel.SetBinding (Label.TextProperty, new Binding (timePropertyName));

				}else
				{
					stateLabel.SetBinding (Label.TextProperty, new Binding(".", converter: statusConveter));
				}
				levelLayout.Children.Add (stateLabel);
			}

			Label firstDiagnosisLabel = new Label ()
			{ 
				HorizontalOptions = LayoutOptions.StartAndExpand, 
				VerticalOptions = LayoutOptions.Center,
				TextColor = AppColors.GrayTextColor,
				FontSize = 12,
			};
			firstDiagnosisLabel.SetBinding (Label.TextProperty, dicPath + this.firstDiagnosisPropertyName);

			Label operationLabel = new Label ()
			{ 
				HorizontalOptions = LayoutOptions.StartAndExpand, 
				VerticalOptions = LayoutOptions.Center,
				TextColor = AppColors.GrayTextColor,
				FontSize = 12,
			};
			operationLabel.SetBinding (Label.TextProperty, dicPath + this.operationNamesPropertyName);

			var detailLayout = new StackLayout () {
				Orientation = StackOrientation.Vertical,
				Spacing = 4,
				Children = { levelLayout, firstDiagnosisLabel, operationLabel }
			};
				
			var layout = new RelativeLayout {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = Color.White
			};
				
			layout.Children.Add (photoLayout, 
				Constraint.Constant(14),
				Constraint.Constant(10),
				Constraint.Constant(50),
				Constraint.Constant(50));

			// The detail column starts at x = 14 + 50 + 10 = 74. Its width leaves a right margin
			// of 10, so a 320-wide cell gives 320 - 14 - 10 - 50 - 10 = 236. Its height leaves 10
			// above and 10 below.
			layout.Children.Add (detailLayout,
				Constraint.Constant(14 + photoLayout.WidthRequest + 10),
				Constraint.Constant (10), 
				Constraint.RelativeToParent((Func<RelativeLayout, double>)(p => {return p.Width - 14 - 10 - photoLayout.WidthRequest - 10;})),
				Constraint.RelativeToParent((Func<RelativeLayout, double>)(p => {return p.Height - 20;})));

			// The separator is a strip 1 unit high, spanning the full width at the bottom edge.
			layout.Children.Add(new ExtSeparator { }, 
				Constraint.Constant (0), 
				Constraint.RelativeToParent ((Func<RelativeLayout, double>)(p => { return p.Height - 1;})),
				Constraint.RelativeToParent ((Func<RelativeLayout, double>)(p => { return p.Width; } )),
				Constraint.Constant (1));

			var tap = new TapGestureRecognizer ();
			// The command runs only when set and the tapped view's binding context (with a path,
			// the context's property of that name) is a Case; any other context is ignored silently.
			tap.Tapped += (sender, e) => {
				if(TapCommand!=null){
					var tappedView = sender as BindableObject;
					if(tappedView != null)
					{
						var context = tappedView.BindingContext;
						if (!string.IsNullOrEmpty(path))
							context = context?.GetType().GetProperty(path)?.GetValue(context);
						var patientCase = context as Case;
						if(patientCase != null)
						{
							TapCommand.Execute(patientCase);
						}
					}
				}

			};
			// The recognizer is attached to the layout, so the handler's sender is the layout,
			// whose BindingContext is the one inherited from the cell.
			layout.GestureRecognizers.Add (tap);



			this.View = layout;
		}
	}
}
