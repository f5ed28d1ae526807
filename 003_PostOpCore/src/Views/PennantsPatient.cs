/*
 * Builds one list row for a patient: a 50-unit photo on the left and, to its right, a column
 * holding a name row, a message line and a created line, with a one-unit separator along the
 * bottom. The labels take their text from the cell's binding context through the PatientName,
 * Message and Created paths. All placement is set once in the constructor through RelativeLayout
 * constraints, and the size-based constraints are recomputed from the row's current size.
 */
using Xamarin.Forms;
using Mirolor.XForms.Controls;
using PostOp.Core.Converters;

namespace PostOp.Core.Views
{
    class PennantsPatient : ViewCell
    {
        /// <summary>
        /// Property names on the bound item that the labels below use as binding paths.
        /// </summary>
        private string patientNamePropertyName = "PatientName";
        private string createdPropertyName = "Created";
        private string messagePropertyName = "Message";
        private StackLayout nameLayout;

        public PennantsPatient()
        {
            // Its WidthRequest is also used when the text column is positioned, so changing the
            // width here moves the column as well.
            var headPhoto = new PatientPhotoLayout(".",".")
            {
                HeightRequest = 50,
                WidthRequest = 50
            };
            var patientName = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.FromHex("139b85"),
                FontSize =16,
                BackgroundColor=Color.Silver,
                MinimumWidthRequest=100,
            };
            var firstLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.FromHex("139b85"),
                FontSize =16,
                BackgroundColor=Color.Silver,
                MinimumWidthRequest=100, 
                Text="aaaaaa"};
            patientName = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.FromHex("139b85"),
                FontSize =16,
                BackgroundColor=Color.Silver,
                MinimumWidthRequest=100,
            };
            patientName.SetBinding(Label.TextProperty, "." + patientNamePropertyName);
            // Name row: two labels side by side, 4 units apart, forming the top line of the text
            // column.
            nameLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 4,
                Children = {
                    firstLabel,
                    patientName,
                }

            };

            Label message = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                TextColor = AppColors.GrayTextColor,
                FontSize = 12,
            };
            message.SetBinding(Label.TextProperty, messagePropertyName);

            Label created = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                TextColor = AppColors.GrayTextColor,
                FontSize = 12
            };
            created.SetBinding(Label.TextProperty, createdPropertyName);

             
            // Text column that stacks the name row, the message line and the created line from top
            // to bottom.
            var dateLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 4,
                Children = {
                       nameLayout,
                    message,
                    created
                }

            };
            var temp = new RelativeLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White
            };
            // The photo sits at a fixed offset of 14 units from the left and 10 units from the
            // top.
            temp.Children.Add(headPhoto, Constraint.Constant(14), Constraint.Constant(10), Constraint.Constant(50), Constraint.Constant(50));
            // The column starts 10 units right of the photo, at 14 + 50 + 10 = 74, and its width
            // is the row width minus 84 (34 + 50). In a 320-wide row it spans 74 to 310, which
            // leaves a 10-unit margin on the right; its height leaves 10 units above and below.
            temp.Children.Add(dateLayout, Constraint.Constant(14 + headPhoto.WidthRequest + 10), Constraint.Constant(10), Constraint.RelativeToParent(p => p.Width - 34-headPhoto.WidthRequest), Constraint.RelativeToParent(p => p.Height - 20));
            // The separator spans the full width and occupies the last unit of the row's height.
            temp.Children.Add(new ExtSeparator(), Constraint.Constant(0), Constraint.RelativeToParent(p => p.Height-1), Constraint.RelativeToParent(p => p.Width), Constraint.Constant(1));
            temp.BackgroundColor = Color.Gray;
            View = temp;
        }

        protected override void OnBindingContextChanged()
        {
         
        }
    }
}
