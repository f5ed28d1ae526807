/*
 * Shows a list of chat group members as a grid of round photos with a name under each, and runs a
 * bound command when a photo is tapped. Changes to the bindable properties go through
 * OnPropertyChanged. A new UserList rebuilds the cell views with SetupViews and then places them
 * with SetupLayout. A change to ColumnNum or WidthSpace only calls SetupLayout, which reuses the
 * views already built. SetupLayout sets the grid width from the screen width, builds square cells
 * and sets the grid height to fit them.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Xamarin.Forms;
using Newtonsoft.Json;
using Mirolor.XCore;
using PostOp.Core.Converters;
using Mirolor.XForms.Controls;
using Mirolor.XPlatforms.Devices;
using PostOp.Shared.Models;

namespace PostOp.Core.Views
{
	public class CirclePictures:Grid
	{

		/// <summary>
		/// Number of columns, default 4; SetupLayout does nothing while it is zero or below.
		/// </summary>
		public static readonly BindableProperty ColumnNumProperty =
			BindableProperty.Create<CirclePictures, int>(
				p=>p.ColumnNum,
				4);

		/// <summary>
		/// Created from the UserList expression, so its PropertyName is "UserList", which is the
		/// name OnPropertyChanged checks for.
		/// </summary>
		public static readonly BindableProperty PictureListProperty =
			BindableProperty.Create<CirclePictures, List<ChatGroupMember>>(
				p=>p.UserList,
				null);

		/// <summary>
		/// Amount taken off the device screen width to get the grid width; default 72.
		/// </summary>
		public static readonly BindableProperty WidthSpaceProperty =
			BindableProperty.Create<CirclePictures, double>(
				p=>p.WidthSpace,
				72d);

		public static readonly BindableProperty GridCellTappedCommandProperty=BindableProperty.Create<CirclePictures, System.Windows.Input.ICommand>(
			p=>p.GridCellTappedCommand,null);

		PhotoSourceConverter converter;

		public CirclePictures()
		{
			converter=new PhotoSourceConverter();
		}

		/// <summary>
		/// Views built by SetupViews; null until UserList changes, and reused unchanged when only
		/// ColumnNum or WidthSpace changes.
		/// </summary>
		List<View> pictureViews;


		public System.Windows.Input.ICommand GridCellTappedCommand {
			get {
				return (System.Windows.Input.ICommand)GetValue (GridCellTappedCommandProperty);
			}
			set {
				if (GridCellTappedCommand != value) {
					SetValue (GridCellTappedCommandProperty, value);
					OnPropertyChanged ("GridCellTappedCommand");
				}
			}
		}

		public int ColumnNum {
			get {
				return (int)(GetValue (ColumnNumProperty));
			}
			set {
				if (ColumnNum != value) {
					SetValue (ColumnNumProperty, value);
					OnPropertyChanged ("ColumnNum");
				}
			}
		}

		public List<ChatGroupMember> UserList {
			get {
				return (List<ChatGroupMember>)(GetValue (PictureListProperty));
			}
			set {
				if (UserList != value) {
					SetValue (PictureListProperty, value);
					OnPropertyChanged ("UserList");
				}
			}
		}
		public double WidthSpace {
			get {
				return (double)(GetValue (WidthSpaceProperty));
			}
			set {
				if (WidthSpace != value) {
					SetValue (WidthSpaceProperty, value);
					OnPropertyChanged ("WidthSpace");
				}
			}
		}

		protected override void OnPropertyChanged (string propertyName = null)
		{
			base.OnPropertyChanged (propertyName);
			// Layout-only changes move the existing views, but a new member list must rebuild them
			// first, because SetupLayout only places whatever pictureViews holds.
			if (propertyName == ColumnNumProperty.PropertyName || propertyName == WidthSpaceProperty.PropertyName) {
				SetupLayout ();
			} else if (propertyName == PictureListProperty.PropertyName) {
				pictureViews = SetupViews ();
				SetupLayout ();
			}
		}

		List<View> SetupViews(){
			var viewList = new List<View> ();

			var list = UserList;
			// A null or empty list gives an empty view list and so a grid with no rows.
			if (list != null && list.Count > 0) {
				foreach (var item in list) {
					var childView = new CircleImage {
						Source = converter.Convert(item.UserPhoto,null,PhotoSizeType.Thumb,null).ToString(),
						Aspect = Aspect.AspectFill,
						VerticalOptions = LayoutOptions.FillAndExpand,
						HorizontalOptions=LayoutOptions.FillAndExpand,
					};
					TapGestureRecognizer singerTap=new TapGestureRecognizer ();
					// The closure captures this member, so the command receives the tapped
					// ChatGroupMember; taps are ignored while no command is set.
					singerTap.Tapped+=(sender, e) => {
						if(GridCellTappedCommand!=null)
						{
							GridCellTappedCommand.Execute(item);
						}
					};
					childView.GestureRecognizers.Add (singerTap);
					var relative=new RelativeLayout{
						HorizontalOptions=LayoutOptions.FillAndExpand,
						VerticalOptions=LayoutOptions.FillAndExpand,
					};
					// The photo is inset 10 on each side and keeps the bottom 20 units free for
					// the name label added below it.
					relative.Children.Add (childView,
						Constraint.Constant (10),
						Constraint.Constant (0),
						Constraint.RelativeToParent (r => r.Width - 20),
						Constraint.RelativeToParent (r => r.Height - 20));
					var childLabel = new Label {
						HorizontalOptions = LayoutOptions.CenterAndExpand,
						VerticalOptions = LayoutOptions.Center,
						TextColor=Color.FromHex("#333333"),
						XAlign=TextAlignment.Center,
						YAlign=TextAlignment.Center,
						LineBreakMode=LineBreakMode.TailTruncation,
						FontSize=14,
					};
					childLabel.Text = item.UserName;
					relative.Children.Add (childLabel,
						Constraint.Constant (0),
						Constraint.RelativeToParent (r => r.Height - 20),
						Constraint.RelativeToParent (r => r.Width),
						Constraint.Constant (20));
					viewList.Add (relative);
				}
			}
			return viewList;
		}



		public void SetupLayout()
		{
			// Width is worked out again on every layout as screen width minus WidthSpace; if no
			// IDeviceExtend resolves, the current WidthRequest is kept.
			var deviceExtend = ObjectContainer.Resolve<IDeviceExtend> ();
			if (deviceExtend != null) {
				WidthRequest = deviceExtend.ScreenWidthDip-WidthSpace;
			}
			var list = this.pictureViews;
			int colsNum = this.ColumnNum;
			double sizeWdith = WidthRequest;
			if (colsNum <= 0 || WidthRequest <= 0 || list == null) {
				return;
			} else {
				// Clearing first lets the same views move into new cells when the column count
				// changes.
				ColumnDefinitions.Clear ();
				RowDefinitions.Clear ();
				Children.Clear ();
				RowSpacing = 4;
				ColumnSpacing = 4;
				int total = list.Count;
				// Rows round up: 7 members in 4 columns give 7 / 4 = 1 with remainder 3, so 2
				// rows.
				int rows = total / colsNum;
				// Example: width 300, 4 columns and spacing 4 give (300 - 12) / 4 = 72 per cell;
				// rows use the same value, so the cells are square.
				double childWidth = (sizeWdith - ColumnSpacing * (colsNum - 1)) / colsNum ;
				rows = total % colsNum == 0 ? rows : rows + 1;

				for (int col = 0; col < colsNum; col ++) {
					ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (childWidth) });
				}

				for (int row = 0; row < rows; row ++) {
					RowDefinitions.Add (new RowDefinition{ Height = new GridLength (childWidth) });
				}

				int i = 0;
				for (int row = 0; row < rows; row ++) {
					for (int col = 0; col < colsNum; col++) {
						// Stops filling the last, partly used row once every view is placed.
						if (i >= total) {
							break;
						}
						Children.Add (list[i], col, row);
						i++;
					}
				}
				// Height adds spacing only between rows: 2 rows of 72 give (72 + 4) * 2 - 4 = 148.
				HeightRequest=(childWidth+4)*rows-4;
			}
		}
	}
}
