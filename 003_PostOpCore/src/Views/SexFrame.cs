/*
 * Builds a small rounded tag that shows sex and age from the binding context, each through its own
 * converter, on a background color derived from the sex value. The property names default to
 * PatientSex and PatientAge, and a path can prefix them. The tag starts hidden. Each label shows
 * itself only while its text is non-empty, and the first label that gets text makes the whole tag
 * visible.
 */
using Xamarin.Forms;
using Mirolor.XForms.Controls;
using System.ComponentModel;
using PostOp.Core.Converters;

namespace PostOp.Core.Views
{
	public class SexFrame : ExtFrame
	{
		public SexFrame() : this(null)
		{
		}

		public SexFrame(string path) : this(path, null, null)
		{
			
		}

		private string sexPropertyName = "PatientSex";
		private string agePropertyName = "PatientAge";
		public SexFrame(string path, string sexPropertyName, string agePropertyName)
		{
			if(!string.IsNullOrEmpty(sexPropertyName))
			{
				this.sexPropertyName = sexPropertyName;
			}

			if(!string.IsNullOrEmpty(agePropertyName))
			{
				this.agePropertyName = agePropertyName;
			}

			var sexConveter = new SexConverter();
			var ageConveter = new AgeConverter();
			var sexBgColorConverter = new SexToColorConverter();

			// A non-empty path gets a trailing dot, so path "Case" and "PatientAge" combine into
			// the binding path "Case.PatientAge". A null or empty path leaves the bare property
			// name.
			if(!string.IsNullOrEmpty(path) && path != ".")
			{
				path = path + ".";
			}

			var ageLabel = new Label { 
				TextColor = Color.White, 
				IsVisible  = false,
				FontSize = 10,
			};
			ageLabel.SetBinding(Label.TextProperty,new Binding(path + this.agePropertyName, converter: ageConveter));
			ageLabel.PropertyChanged += Label_PropertyChanged;

			var sexLabel = new Label { 
				TextColor = Color.White, 
				IsVisible  = false,
				FontSize = 10,
			};
			sexLabel.SetBinding(Label.TextProperty, new Binding(path + this.sexPropertyName, converter: sexConveter));
			sexLabel.PropertyChanged += Label_PropertyChanged;

			var sexLineLayout = new StackLayout ()
			{ 
				Orientation = StackOrientation.Horizontal, 
				Spacing = 4,
				Padding = new Thickness(0),
				Children = { sexLabel, ageLabel }
			};

			Radius = 2;
			Padding = new Thickness(2,1);
			BackgroundColor = AppColors.GrayTextColor;
			HorizontalOptions = LayoutOptions.Start;
			VerticalOptions = LayoutOptions.Center;
			HasShadow = false;
			Content = sexLineLayout;
			IsVisible = false;

			SetBinding(BackgroundColorProperty, new Binding (path+this.sexPropertyName, converter: sexBgColorConverter));
		}

		private void Label_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == Label.TextProperty.PropertyName)
			{
				Label label = sender as Label;
				label.IsVisible = !string.IsNullOrEmpty(label.Text);
				// This handler only ever shows the frame and never hides it, so the frame stays
				// visible once either label has had text.
				if(label.IsVisible && !IsVisible)
				{
					this.IsVisible = true;
				}
			}
		}
	}
}
