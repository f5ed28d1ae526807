/*
 * Builds a list cell for one case. A patient photo sits on the left. To its right is a header row
 * with the name, sex and age, the post-operation date and an optional status or time, then a
 * second row with the diagnosis and operation names beside a tag icon. A separator runs along the
 * bottom. Most texts are bound by property name under an optional path prefix, so the cell can
 * show a case that is either the binding context itself or nested inside it. Tapping the tag icon
 * hands the cell's CaseGroup binding context to RightImageCommand, which the list's owner supplies
 * through the bindable property.
 */
using System.Windows.Input;
using Xamarin.Forms;

using PostOp.Core.Converters;
using PostOp.Shared.Models;
using Mirolor.XForms.Controls;

namespace PostOp.Core.Views
{
    public class CaseGroupCell : ViewCell
    {
        /// <summary>
        /// Bindable so the owner of the list can bind the command; the default binding mode is
        /// TwoWay and the default value is null.
        /// </summary>
        public static readonly BindableProperty RightImageCommandProperty = BindableProperty.Create<CaseGroupCell, ICommand>(p => p.RightImageCommand, null, BindingMode.TwoWay);

        /// <summary>
        /// Binds every field directly to the binding context, with no prefix, the default property
        /// names and the status label shown.
        /// </summary>
        public CaseGroupCell ()
            : this(null)
        {
        }

        /// <summary>
        /// Puts path in front of each prefixed binding, keeps the default property names, and shows
        /// the status from InstanceStatus.
        /// </summary>
        public CaseGroupCell(string path) : this(path, null, null, null, null, null, null, true, null)
        {
        }

        /// <summary>
        /// For a cell bound directly to its context that chooses whether the status label appears
        /// and which property it shows.
        /// </summary>
        public CaseGroupCell(bool showStatus, string timePropertyName) :
            this(null, null, null, null, null, null, null, showStatus, timePropertyName)
        {
        }

        /// <summary>
        /// These default names are replaced in the constructor only when a non-empty name is
        /// passed.
        /// </summary>
        private string patientNamePropertyName = "PatientName";
        private string firstDiagnosisPropertyName = "FirstDiagnosis";
        private string operationNamesPropertyName = "OperationNames";

        public CaseGroupCell(string path,
        string patientNamePropertyName,
        string firstDiagnosisPropertyName,
        string operationNamesPropertyName,
        string sexPropertyName,
        string agePropertyName,
        string postOperationDatePropertyName, bool showStatus, string timePropertyName)
        {
            var boolToOpacity = new StringToVisibleConverter();
            var followupStatusConverter = new FollowupStatusConverter();

            // A null or empty path leaves the prefix null or empty, and concatenation then yields
            // the bare name. A path "Case" becomes "Case.", so the name label binds to
            // "Case.PatientName".
            var prefix = path;
            if (!string.IsNullOrEmpty(path))
            {
                prefix = path + ".";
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
            // The photo gets fixed property names that ignore path.
            var photeLayout = new PatientPhotoLayout("UserPhoto", "IsFavorite") { HeightRequest = 50, WidthRequest = 50 };
            var patientNameLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.FromHex("139b85"),
                FontSize = 16
            };
            patientNameLabel.SetBinding(Label.TextProperty, prefix + this.patientNamePropertyName);

            // These frames get the raw path rather than prefix, together with the property names
            // exactly as passed, null included.
            var sexLayout = new SexFrame(path, sexPropertyName, agePropertyName);
            var postOperationDateLayout = new TimeFrame(path, postOperationDatePropertyName);
            var upperLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { patientNameLabel, sexLayout, postOperationDateLayout }
            };

            if (showStatus)
            {
                // EndAndExpand pushes this label to the right end of the header row.
                var statusLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = AppColors.GrayTextColor,
                    XAlign = TextAlignment.End,
                    FontSize = 12
                };
                // The time property and the InstanceStatus fallback are both bound without path,
                // so they are read from the binding context itself.
                if (!string.IsNullOrEmpty(timePropertyName))
                {
                    statusLabel.SetBinding(Label.TextProperty, new Binding(timePropertyName));
                }
                else
                {
                    statusLabel.SetBinding(Label.TextProperty, new Binding("InstanceStatus", converter: followupStatusConverter));
                }
                upperLayout.Children.Add(statusLabel);
            }

            var firstDiagnosisLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                TextColor = AppColors.GrayTextColor,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 12
            };
            firstDiagnosisLabel.SetBinding(Label.TextProperty, prefix + this.firstDiagnosisPropertyName);

            var operationNamesLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                TextColor = AppColors.GrayTextColor,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontSize = 12
            };
            operationNamesLabel.SetBinding(Label.TextProperty, prefix + this.operationNamesPropertyName);

            var diagnosisLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Children = { firstDiagnosisLabel, operationNamesLabel }
            };

            var tagButton = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(7)
            };
            var tagImage = new Image
            {
                WidthRequest = 22,
                HeightRequest = 22,
                VerticalOptions = LayoutOptions.Center,
                Source = ImageSource.FromFile("pat_btn_zt.png"),
                Aspect = Aspect.AspectFill
            };
            tagButton.Children.Add(tagImage);

            // One recognizer serves both the image and its padded container, so taps on the 7-unit
            // padding around the icon also count.
            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += (sender, e) =>
            {
                if (RightImageCommand != null)
                {
                    // The sender is the image or the stack layout. Both inherit the cell's whole
                    // binding context, not the object under path, so the command runs only when
                    // that context is a CaseGroup.
                    var bindableObject = sender as BindableObject;
                    if (bindableObject != null)
                    {
                        var caseGroup = bindableObject.BindingContext as PostOp.Shared.Models.CaseGroup;
                        if (caseGroup != null)
                        {
                            RightImageCommand.Execute(caseGroup);
                        }
                    }
                }
            };
            tagImage.GestureRecognizers.Add(tapGestureRecognizer);
            tagButton.GestureRecognizers.Add(tapGestureRecognizer);

            var rightLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { diagnosisLayout, tagButton }
            };

            var contintLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 4,
                Children = { upperLayout, rightLayout }
            };

             var relativeLayout = new RelativeLayout  {
                    HorizontalOptions=LayoutOptions.FillAndExpand,
                    VerticalOptions=LayoutOptions.FillAndExpand,
                    BackgroundColor=Color.White,
                };
            // The photo sits at a fixed offset of 14 and 10 and is 50 by 50.
            relativeLayout.Children.Add(photeLayout, Constraint.Constant(14),Constraint.Constant(10),
                                        Constraint.Constant(50),Constraint.Constant(50));
            // Content starts at 14 + 50 + 10 = 74 from the left. Its width is the parent width
            // minus 34 minus 50, so a 360-wide cell gives 276 and leaves a 10-unit right margin.
            // Its height subtracts 10 at the top and 10 at the bottom.
            relativeLayout.Children.Add(contintLayout, Constraint.Constant(14+photeLayout.WidthRequest + 10),Constraint.Constant(10),
                Constraint.RelativeToParent(p => p.Width - 34 - photeLayout.WidthRequest), Constraint.RelativeToParent(p => p.Height - 20));
            // The separator is 1 unit high, spans the full width and is pinned to the bottom edge.
            relativeLayout.Children.Add(new ExtSeparator(),Constraint.Constant(0),Constraint.RelativeToParent(p => p.Height - 1), Constraint.RelativeToParent(p => p.Width), Constraint.Constant(1));
            View = relativeLayout ;
        }

        


        public ICommand RightImageCommand
        {
            get { return (ICommand)GetValue(RightImageCommandProperty); }
            set
            {
                // Assigning the same command again skips SetValue and the extra change
                // notification.
                if (RightImageCommand == value)
                {
                    return;
                }
                SetValue(RightImageCommandProperty, value);
                OnPropertyChanged("RightImageCommand");
            }
        }

        private void Label_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Label.TextProperty.PropertyName)
            {
                var label = sender as Label;
                label.IsVisible = !string.IsNullOrEmpty(label.Text);
            }
        }
    }
}
