/*
 * Builds the team group list by hand from a TeamGroupViewModel whenever that view model raises
 * change notifications. When the binding context changes, the page sets the back button title and
 * subscribes to the new view model. When editing ends, the page recreates the row for adding a new
 * group. When the group list, the editing flag or the refresh flag changes, the page clears the
 * list and rebuilds one row per group, each followed by a separator.
 */
using System;
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;
using PostOp.Shared.Models;
using Xamarin.Forms;


namespace PostOp.Doctor.Views
{
	public partial class TeamGroupPage : BaseView
	{
		public TeamGroupPage()
		{
			InitializeComponent();
			this.BindingContextChanged += TeamGroupPage_BindingContextChanged;
		}

		void TeamGroupPage_BindingContextChanged (object sender, EventArgs e)
		{
			var viewModel = BindingContext as TeamGroupViewModel;
			NavigationPage.SetBackButtonTitle(this, "返回");

			// Removing the handler before adding it keeps a single subscription when the same view
			// model is assigned again.
			viewModel.PropertyChanged -= ViewModelPropertyChanged;
			viewModel.PropertyChanged += ViewModelPropertyChanged;
		}

		void ViewModelPropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			var vm = BindingContext as TeamGroupViewModel;
			// The add row is rebuilt only when editing turns off, and clearing it first stops
			// copies from piling up.
			if (e.PropertyName == "IsEditing" && !vm.IsEditing) {
				newFileLayout.Children.Clear ();
				var image = new Xamarin.Forms.Image {
					Source = "ic_add.png",
					HeightRequest = 16,
					WidthRequest = 16,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center
				};
				var label = new Label {
					Text = "新建分组",
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					FontSize = 18,
					TextColor = Color.FromHex("139b85")
				};
				var newFileStackLayout = new StackLayout {
					Spacing = 4,
					Orientation = StackOrientation.Horizontal,
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					Children = {
						image,
						label
					}
				};
				newFileLayout.Children.Add (newFileStackLayout);
			}

			// Each of these three properties triggers a full rebuild, which discards every earlier
			// row control along with its gesture handlers.
			if (e.PropertyName == "ViewModelList" || e.PropertyName == "IsEditing" || e.PropertyName == "IsNeedRefresh") {
				groupLayout.Children.Clear ();
				foreach (var item in vm.ViewModelList) {
					// To delete teamGroup.
					var deleteImage = new Xamarin.Forms.Image {
						Source = "enter_btn_delete.png",
						HeightRequest = 24,
						WidthRequest = 24,
						VerticalOptions = LayoutOptions.Center,
						HorizontalOptions = LayoutOptions.Start
					};
					// The icon has no BindingContext of its own, so "IsEditing" resolves against
					// the page's inherited view model and the icon shows only while editing.
					deleteImage.SetBinding (VisualElement.IsVisibleProperty, "IsEditing");
					var deleteTapGesture = new TapGestureRecognizer ();
					// Each handler captures its own group from the loop, and BindingContext is
					// read when the tap happens rather than when the row is built.
					deleteTapGesture.Tapped += (object o, EventArgs s) => {
						(this.BindingContext as TeamGroupViewModel).DeleteGroupCommand.Execute(item);
					};
					deleteImage.GestureRecognizers.Add (deleteTapGesture);

					var nameEntry = new Mirolor.XForms.Controls.TextEntry {
						HorizontalOptions = LayoutOptions.StartAndExpand,
						VerticalOptions = LayoutOptions.Center,
						Text = item.Name,
						HasBorder = false,
						TextColor = PostOp.Core.AppColors.TextColor,
						Font = Font.SystemFontOfSize (18)
					};
					nameEntry.BindingContext = item;
					// The view model's editing flags are copied onto the group at build time:
					// Selected shows the editable entry, and UnSelected shows the read-only label.
					item.Selected = vm.IsEditing;
					item.UnSelected = vm.IsNoEditing;
					// The TwoWay binding writes edits back to item.Name, which the label also
					// binds to.
					nameEntry.SetBinding (Entry.TextProperty, "Name", BindingMode.TwoWay);
					nameEntry.SetBinding (VisualElement.IsVisibleProperty, "Selected");

					var nameLabel = new Label{
						HorizontalOptions = LayoutOptions.StartAndExpand,
						VerticalOptions = LayoutOptions.Center,
						Text = item.Name,
						TextColor = PostOp.Core.AppColors.TextColor,
						FontSize = 18
					};
					nameLabel.BindingContext = item;
					nameLabel.SetBinding (Label.TextProperty, "Name");
					nameLabel.SetBinding (VisualElement.IsVisibleProperty, "UnSelected");

					// 包含一行的病例数
					var labelFrame = new Mirolor.XForms.Controls.ExtFrame {
						Radius = 10,
						Padding = new Thickness (6, 0),
						BackgroundColor = Color.FromHex("C9C9C9"),
						HorizontalOptions = LayoutOptions.End,
						VerticalOptions = LayoutOptions.Center,
						HeightRequest = 20,
						HasShadow = false,
						Content = new Label {
							HorizontalOptions = LayoutOptions.Center,
							VerticalOptions = LayoutOptions.Center,
							Text = item.CaseCount.ToString(),
							TextColor = Color.White,
							FontSize = 14
						}
					};

					// The row is 44 units high and holds the delete icon, the entry and the label
					// in that order.
					var layout = new StackLayout {
						HorizontalOptions = LayoutOptions.FillAndExpand,
						VerticalOptions = LayoutOptions.FillAndExpand,
						BackgroundColor = Color.White,
						Orientation = StackOrientation.Horizontal,
						Padding = new Thickness (20, 0, 20, 0),
						HeightRequest = 44,
						Spacing = 10,
						Children = {
							deleteImage,
							nameEntry,
							nameLabel
						}
					};

					// The case count badge appears only outside editing; its text is set once from
					// CaseCount, so a new count shows only after a rebuild.
					if (!vm.IsEditing) {
						layout.Children.Add (labelFrame);
					}

					// Tapping the row passes that group to OnTappedCellCommand.
					layout.GestureRecognizers.Add(new TapGestureRecognizer(){
						Command = vm.OnTappedCellCommand,
						CommandParameter = item
					});

					groupLayout.Children.Add (layout);

					// A separator follows every row, including the last one.
					var separate = new Mirolor.XForms.Controls.ExtSeparator ();
					groupLayout.Children.Add (separate); 
				}
			}
		}
	}
}
