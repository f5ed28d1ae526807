/*
 * Builds a small rounded tag that shows the post-operation date from the binding context. The
 * property defaults to PostOperationDate and can have a path prefix. The whole frame's visibility
 * tracks the label text in both directions: the frame is shown while the text is non-empty and
 * hidden while it is empty.
 */
using System.ComponentModel;
using Xamarin.Forms;
using Mirolor.XForms.Controls;
using PostOp.Core.Converters;

namespace PostOp.Core.Views
{
	public class TimeFrame:ExtFrame
	{
		public TimeFrame() : this(null)
		{
		}

		public TimeFrame(string path) : this(path, null)
		{
			
		}

		private string postOperationDatePropertyName = "PostOperationDate";
		public TimeFrame(string path, string postOperationDatePropertyName)
		{
			// A non-empty path gets a trailing dot, so "Case" and the property name combine into a
			// dotted binding path.
			if(!string.IsNullOrEmpty(path) && path != ".")
			{
				path = path + ".";
			}

			if(!string.IsNullOrEmpty(postOperationDatePropertyName))
			{
				this.postOperationDatePropertyName = postOperationDatePropertyName;
			}

			var converter = new StringToVisibleConverter();

			var dateLabel = new Label { 
				TextColor = Color.White,
				FontSize = 10
			};
			// There is no converter, so the label shows the property's value as the binding turns
			// it into text.
			dateLabel.SetBinding(Label.TextProperty, path + this.postOperationDatePropertyName);
			dateLabel.PropertyChanged += Label_PropertyChanged;

			Radius = 2;
			Padding = new Thickness(2,1);
			BackgroundColor = Color.FromHex("98A2A9");
			HorizontalOptions = LayoutOptions.Start;
			VerticalOptions = LayoutOptions.Center;
			HasShadow = false;
			Content = dateLabel;
			IsVisible = false;
		}

		private void Label_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == Label.TextProperty.PropertyName)
			{
				Label label = sender as Label;
				// Each text change sets visibility afresh, so null or empty text hides the frame
				// again.
				this.IsVisible = !string.IsNullOrEmpty(label.Text);
			}
		}
	}
} 
