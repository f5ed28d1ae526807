/*
 * Builds the visual row for one CaseGroup entirely in code and binds each part to a property of
 * its binding context. A RelativeLayout places a 50×50 patient photo at the left, a stacked block
 * to its right and a one-unit separator along the bottom. The block's top row holds the name, a
 * sex/age frame, a post-operation date frame and, unless disabled, a converted status label. Its
 * second row holds the diagnosis and operation-name labels beside a tappable image. A tap raises
 * RightImageTappedHandler with the bound CaseGroup, and ChangeBindings lets the owning cell force
 * every binding to refresh.
 */
using System;
using Xamarin.Forms;
using Mirolor.XForms.Controls;
using PostOp.Shared.Models;
using PostOp.Core.Converters;
using PostOp.Core.Views;

namespace PostOp.Core.Cells
{
    public class CaseGroupCellView : ContentView
    {
        /// <summary>
        /// Property names on the bound object that the labels and frames bind to.
        /// </summary>
        string patientNamePropertyName = "PatientName";
        string firstDiagnosisPropertyName = "FirstDiagnosis";
        string operationNamesPropertyName ="OperationNames";
        string sexPropertyName ="PatientSex";
        string agePropertyName ="PatientAge";
        string postOperationDatePropertyName ="PostOperationDate";
        string timePropertyName = "InstanceStatus";
        
        /// <summary>
        /// Raised with this view as sender, and not raised when the tapped element's context is not
        /// a CaseGroup.
        /// </summary>
        public event EventHandler<CaseGroup> RightImageTappedHandler;

        public void ChangeBindings()
        {
            // Re-assigning the same object would not count as a change, so the context is cleared
            // first. Both assignments together make each child binding let go of the object and
            // then read it again.
            var context = this.BindingContext;
            this.BindingContext = null;
            this.BindingContext = context;
        }

        /// <summary>
        /// With showStatus false the top row ends after the date frame, with no status label.
        /// </summary>
        public CaseGroupCellView(bool showStatus=true)
        {
            // An empty prefix, so each path below is the bare property name, for example
            // "PatientName".
            var groupPattern = string.Empty;

            var headimageView = new Views.PatientPhotoLayout("UserPhoto", "IsFavorite")
            {
                HeightRequest = 50,
                WidthRequest = 50
            };

            var nameLabel = new Label()
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.FromHex("139b85"),
                FontSize = AppFonts.FormContentSize,
            };
            nameLabel.SetBinding(Label.TextProperty, groupPattern + patientNamePropertyName);

            // The frames get the same empty prefix plus the names to bind; the sex frame takes
            // both the sex and the age property.
            var sexView = new Views.SexFrame(groupPattern, sexPropertyName, agePropertyName);

            var timeView = new Views.TimeFrame(groupPattern, postOperationDatePropertyName);

            var topView = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { nameLabel, sexView, timeView }
            };

            if (showStatus)
            {
                var statusTitleLabel = new Label()
                {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = AppColors.TextLightColor,
                    XAlign = TextAlignment.End,
                    FontSize = 12
                };
                var converter = new FollowupStatusConverter();
                // The status path is written out directly rather than built from groupPattern, and
                // the raw InstanceStatus value is turned into display text by
                // FollowupStatusConverter.
                statusTitleLabel.SetBinding(Label.TextProperty, new Binding("InstanceStatus", converter: converter));


                topView.Children.Add(statusTitleLabel);
            }
           
          
      


            // Long text is cut at its end instead of wrapping.
            var firstDailyLabel = new Label()
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                TextColor = AppColors.TextLightColor,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 12,
            };
            firstDailyLabel.SetBinding(Label.TextProperty, groupPattern + firstDiagnosisPropertyName);

            var operationNames = new Label()
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                TextColor = AppColors.TextLightColor,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 12,
            };
            operationNames.SetBinding(Label.TextProperty, groupPattern + operationNamesPropertyName);

            var innerView = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Children = {firstDailyLabel,operationNames}
            };

            var rightView = new StackLayout()
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(7.0)
            };

            var zeroImage = new Image()
            {
                HeightRequest = 22,
                WidthRequest = 22,
                VerticalOptions = LayoutOptions.Center,
                Source = ImageSource.FromFile("pat_btn_zt.png"),
                Aspect = Aspect.AspectFill
            };

            rightView.Children.Add(zeroImage);

            
            // One recognizer serves both the image and its padded container, so a tap anywhere in
            // the 7-unit padding also counts.
            var tapGesture = new TapGestureRecognizer();
            tapGesture.Tapped += (sender, e) =>
                {
                    if (RightImageTappedHandler != null)
                    {
                        // The sender is the image or the container; both inherit the cell's
                        // context, which must be a CaseGroup for the event to fire.
                        var binder = sender as BindableObject;
                        if (binder != null)
                        {
                            var selectedCaseGroup = binder.BindingContext as CaseGroup;
                            if (selectedCaseGroup != null)
                                RightImageTappedHandler(this, selectedCaseGroup);
                        }
                    }
                };
            zeroImage.GestureRecognizers.Add(tapGesture);

            rightView.GestureRecognizers.Add(tapGesture);

            var contentView = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Children = { innerView, rightView }
            };

            var containner = new StackLayout()
            {
                Orientation = StackOrientation.Vertical,
                Children = { topView, contentView },
                Spacing = 4
            };

            var relativeLayout = new RelativeLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            // The photo sits at x 14, y 10 in a fixed 50×50 box.
            relativeLayout.Children.Add(headimageView,
                           Constraint.Constant(14), Constraint.Constant(10),
                           Constraint.Constant(50), Constraint.Constant(50));

            // Worked numbers: the block starts at x = 14 + 50 + 10 = 74 and is the parent width
            // minus 84 wide. On a 320-wide row it spans 74 to 310, leaving 10 units at the right,
            // and its height of parent height minus 20, starting at y 10, leaves 10 at the bottom.
            relativeLayout.Children.Add(containner,
                           Constraint.Constant(14 + headimageView.WidthRequest + 10), Constraint.Constant(10),
                              Constraint.RelativeToParent((p) =>
                              {
                                  return p.Width - 34 - headimageView.WidthRequest;
                              })
                              ,
                              Constraint.RelativeToParent((p) =>
                              {
                                  return p.Height - 20;
                              })
                              );


            // The separator is 1 unit tall and full width, with its top at height minus 1, so it
            // lines the bottom edge.
            relativeLayout.Children.Add(new ExtSeparator(),
                          Constraint.Constant(0), Constraint.RelativeToParent((p) =>
                          {
                              return p.Height - 1;
                          }),
                           Constraint.RelativeToParent((p) =>
                          {
                              return p.Width;
                          }), Constraint.Constant(1));
         
            this.Content = relativeLayout;
        }
    }
}
