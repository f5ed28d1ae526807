/*
 * Code-built list cell that shows the bound item's Name in a 45-high, vertically centred label
 * with a separator beneath it, stacked vertically with 15-unit side padding.
 */
using Xamarin.Forms;
using Mirolor.XForms.Controls;
using PostOp.Core;

namespace PostOp.Doctor.Views
{
	public class TemplateCell:ViewCell	
	{
		/// <summary>
		/// Exposed for lists that host this cell; the cell itself does not read it.
		/// </summary>
		public const int RowHeight = 46;

		public TemplateCell ()
		{
			var lbl = new Label
			{
				VerticalOptions = LayoutOptions.FillAndExpand, 
				HeightRequest=45,
				FontSize=16,
				XAlign=  TextAlignment.Start,
				YAlign=TextAlignment.Center,
				TextColor=AppColors.TextColor
			};
			lbl.SetBinding(Label.TextProperty,"Name");



			ExtSeparator  bottmLable = new ExtSeparator() ;
			StackLayout layout = new StackLayout()
			{
				Spacing = 0,
				Padding=new Thickness(15,0),
				Orientation = StackOrientation.Vertical,
				HorizontalOptions =LayoutOptions.FillAndExpand,
				VerticalOptions =LayoutOptions.FillAndExpand
			};
			layout.Children.Add(lbl);
			layout.Children.Add(bottmLable);
			

			View = layout;

		}
	}
}
