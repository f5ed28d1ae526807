/*
 * Shows photo thumbnails in a Grid with a set number of square columns, optionally followed by an
 * add tile that opens a media picker. Assigning PictureList, or switching IsPostop or IsAdd, goes
 * through OnPropertyChanged and rebuilds the grid. A rebuild runs SetupLayout, which clears the
 * children and adds row and column definitions sized from the screen width. SetupViews then places
 * each item through SetPicture by 1-based index, and places the add tile last. Each tile is a
 * RelativeLayout that can carry a delete badge, a mask label bound to the item, and selection
 * badges that update PictureSelectedList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Core.Converters;
using XLabs.Ioc;
using PostOp.Shared.Helpers;
using PostOp.Shared.Services;
using Mirolor.XForms.Views;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Services;
using Mirolor.XCore.Services;
using Mirolor.XCore;
using PostOp.Shared.Models;
using System.Collections.ObjectModel;
using System.Collections;
using XLabs.Platform.Device;
using System.IO;
using XLabs.Platform.Services.Media;
using XLabs.Platform;
using Mirolor.XPlatforms.Devices;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;

namespace PostOp.Core.Views
{
	public class PictureSelectLayout:Grid
	{
		/// <summary>
		/// Default of 4 columns. It divides the slot index when rows and columns are worked out,
		/// and SetupLayout stops early when it is zero or less.
		/// </summary>
		public static readonly BindableProperty ColumnNumProperty =
			BindableProperty.Create<PictureSelectLayout, int> (p => p.ColumnNum, 4);

		/// <summary>
		/// Gets or sets the picture path list.
		/// </summary>
		/// <value>The picture path list.</value>
		public static readonly BindableProperty PictureListProperty =
			BindableProperty.Create<PictureSelectLayout,IList<PhotoItem>>(p=>p.PictureList, null);

		private Action uploadPicture;

		public Action UploadPictureAction{
			set { 
				if(uploadPicture == value){
					return;
				}
				uploadPicture = value;
				this.OnPropertyChanged("UploadPictureAction");
			}
			get
			{
				return uploadPicture;
			}
		}

		public static readonly BindableProperty WidthSpaceProperty = 
			BindableProperty.Create<PictureSelectLayout,double>(p=>p.WidthSpace,0);
		public static readonly BindableProperty IsPostopProperty = 
			BindableProperty.Create<PictureSelectLayout,bool>(p=>p.IsPostop,false);

		public static readonly BindableProperty IsDeleteProperty =
			BindableProperty.Create<PictureSelectLayout,bool>(p=>p.IsDelete,false);
		public static readonly BindableProperty IsAddProperty =
			BindableProperty.Create<PictureSelectLayout,bool>(p=>p.IsAdd,false);
		public static readonly BindableProperty IsMaskProperty =
			BindableProperty.Create<PictureSelectLayout,bool>(p=>p.IsMask,true);
		public static readonly BindableProperty IsMutilSelectProperty =
			BindableProperty.Create<PictureSelectLayout,bool>(p=>p.IsMutilSelect,false);
		public static readonly BindableProperty HeightSpaceProperty =
			BindableProperty.Create<PictureSelectLayout,double>(p=>p.HeightSpace,0);
		/// <summary>
		/// Holds the items whose selection badge is on. Only the tap handlers built in SetPicture
		/// change it, and rebuilding the grid leaves it untouched.
		/// </summary>
		public List<PhotoItem> PictureSelectedList;
		public static readonly BindableProperty LoadStartedCommandProperty =
			BindableProperty.Create<PictureSelectLayout,ICommand>(p=>p.LoadStartedCommand,null);

		public ICommand LoadStartedCommand {
			get {
				return (ICommand)this.GetValue (LoadStartedCommandProperty);
			}
			set {
				if (this.LoadStartedCommand == value) {
					return;
				}
				this.SetValue (LoadStartedCommandProperty, value);
				this.OnPropertyChanged ("LoadStartedCommand");
			}
		}

		public static readonly BindableProperty LoadEndCommandProperty =
			BindableProperty.Create<PictureSelectLayout,ICommand>(p=>p.LoadStartedCommand,null);

		public ICommand LoadEndCommand {
			get {
				return (ICommand)this.GetValue (LoadEndCommandProperty);
			}
			set {
				if (this.LoadEndCommand == value) {
					return;
				}
				this.SetValue (LoadEndCommandProperty, value);
				this.OnPropertyChanged ("LoadEndCommand");
			}
		}

		public int ColumnNum {
			get {
				return (int)this.GetValue (ColumnNumProperty);
			}
			set {
				if (this.ColumnNum == value) {
					return;
				}
				this.SetValue (ColumnNumProperty, value);
				this.OnPropertyChanged ("ColumnNum");
			}
		}

		/// <summary>
		/// Assigning a new list triggers a rebuild through OnPropertyChanged. Adding to or removing
		/// from the same list does not, so this class calls SetPictureWithAdd itself after such
		/// changes.
		/// </summary>
		public IList<PhotoItem> PictureList {
			get {
				return (IList<PhotoItem>)this.GetValue (PictureListProperty);
			}
			set {
				if (this.PictureList == value) {
					return;
				}
				this.SetValue (PictureListProperty, value);
				this.OnPropertyChanged ("PictureList");
			}
		}

		/// <summary>
		/// Switching this to true starts OnReadPostop. While it is true, SetPicture reads and
		/// resizes every item from the file system, whatever its IsLocal flag.
		/// </summary>
		public bool IsPostop {
			get {
				return (bool)this.GetValue (IsPostopProperty);
			}
			set {
				if (this.IsPostop == value) {
					return;
				}
				this.SetValue (IsPostopProperty, value);
				this.OnPropertyChanged ("IsPostop");
			}
		}

		public bool IsMutilSelect {
			get {
				return (bool)this.GetValue (IsMutilSelectProperty);
			}
			set {
				if (this.IsMutilSelect == value) {
					return;
				}
				this.SetValue (IsMutilSelectProperty, value);
				this.OnPropertyChanged ("IsMutilSelect");
			}
		}

		public bool IsDelete {
			get {
				return (bool)this.GetValue (IsDeleteProperty);
			}
			set {
				if (this.IsDelete == value) {
					return;
				}
				this.SetValue (IsDeleteProperty, value);
				this.OnPropertyChanged ("IsDelete");
			}
		}

		/// <summary>
		/// Switching this to true outside postop mode empties PictureList and shows only the add
		/// tile. Switching it back to false does not rebuild.
		/// </summary>
		public bool IsAdd {
			get {
				return (bool)this.GetValue (IsAddProperty);
			}
			set {
				if (this.IsAdd == value) {
					return;
				}
				this.SetValue (IsAddProperty, value);
				this.OnPropertyChanged ("IsAdd");
			}
		}

		public bool IsMask {
			get {
				return (bool)this.GetValue (IsMaskProperty);
			}
			set {
				if (this.IsMask == value) {
					return;
				}
				this.SetValue (IsMaskProperty, value);
				this.OnPropertyChanged ("IsMask");
			}
		}

		public double WidthSpace {
			get {
				return (double)this.GetValue (WidthSpaceProperty);
			}
			set {
				if (this.WidthSpace == value) {
					return;
				}
				this.SetValue (WidthSpaceProperty, value);
				this.OnPropertyChanged ("WidthSpace");
			}
		}

		public double HeightSpace {
			get {
				return (double)this.GetValue (HeightSpaceProperty);
			}
			set {
				if (this.HeightSpace == value) {
					return;
				}
				this.SetValue (HeightSpaceProperty, value);
				this.OnPropertyChanged ("HeightSpace");
			}
		}

		/// <summary>
		/// Bundled image names for the delete badge and for the add tile.
		/// </summary>
		public static readonly string BtnDelect = "btn_delect.png";
		public static readonly string AddUrl = "unload.png";

		private PostOp.Core.Converters.PhotoSourceConverter converter; 

		private IFileSystem fileSystem;
		private IImageHelper imgCompress;
		private ObservableCollection<Picture> listPicture;

		/// <summary>
		/// 构造函数.
		/// </summary>
		public PictureSelectLayout ()
		{ 
			// Assigning the list here raises the PictureList change. With IsAdd still false and
			// the list empty, OnPropertyChanged returns without laying anything out.
			PictureList = new ObservableCollection<PhotoItem>(); 
			PictureSelectedList = new List<PhotoItem> ();
			// Both services come from the XLabs container when the control is built, so they must
			// be registered before any PictureSelectLayout is created.
			FileSystem = ObjectContainer.Resolve<IFileSystem> ();
			converter = new PostOp.Core.Converters.PhotoSourceConverter();
			ImageComPress = ObjectContainer.Resolve<IImageHelper> ();
			if (LoadStartedCommand != null) {
				LoadStartedCommand.Execute (null);
			}
		}

		/// <summary>
		/// 1s后读取已上传的图片，并修改上传按钮
		/// </summary>
		/// <returns>The postop.</returns>  
		public async Task OnReadPostop()
		{  
			// Waits one second, then appends every picture found under the device's local path as
			// a local item and rebuilds the grid. ListPic is only reset to an empty collection
			// here.
			await Task.Delay (1000);
			var device = ObjectContainer.Resolve<IDeviceService> (); 
			var paths = FileSystem.ReadAllPictures (device.LocalPath);
			ListPic = new ObservableCollection<Picture> ();
			foreach (var m in paths) {
				PictureList.Add (new PhotoItem () { Url =m, IsLocal = true });
			} 
			await SetupLayout (); 
			await this.SetupViews ();
		}

		/// <summary>
		/// 属性变化时更新布局
		/// </summary>
		/// <param name="propertyName">Property name.</param>
		protected override void OnPropertyChanged (string propertyName = null)
		{

			base.OnPropertyChanged (propertyName);
			// A null list, or an empty one while IsAdd is false, leaves the current children as
			// they are. With IsAdd true, an empty list still gets a grid holding only the add
			// tile.
			if (propertyName == PictureListProperty.PropertyName) {
				// 变化进行布局
				if (PictureList == null || (PictureList.Count == 0 && !IsAdd)) {
					return;
				}
				SetPictureWithAdd ();
			} else if (propertyName == IsPostopProperty.PropertyName) {
				if (IsPostop) {
					// Not awaited, so the read and rebuild go on after this handler has returned.
					OnReadPostop ();
				}
			}else if (propertyName == IsAddProperty.PropertyName){
				if (!IsPostop) {
					if (IsAdd) {
						//添加按钮进行界面更新，先移除布局下所有的子控件
						PictureList.Clear ();
						SetPictureWithAdd ();
					}
				}
			}
		}

		/// <summary>
		/// Declared async void so property handlers and tap handlers can start a rebuild without
		/// awaiting it. Layout must run before views, because SetupLayout clears the children that
		/// SetupViews then adds.
		/// </summary>
		public async void SetPictureWithAdd()
		{
			await SetupLayout ();
			await this.SetupViews ();
		} 
		private async Task SetupViews ()
		{ 
			// 循环插入图片
			int i = 1;
			if (PictureList != null && PictureList.Count > 0) {
				foreach (var item in PictureList) {
					// Not awaited. SetPicture posts its work to the main thread, so picture tiles
					// may be added after the add tile below. The order in Children does not
					// matter, because each tile's cell is set explicitly.
					this.SetPicture (item, i);
					i++;
				}
			}

			// 判断是不是添加按钮
			if (IsAdd) {
				var image = new Image () {
					Aspect = Aspect.Fill,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand, 
					Source = PictureSelectLayout.AddUrl
				};
				// 添加事件
				var tap = new TapGestureRecognizer ();
				// Creating a MediaPicker with UserPhotoSeleted as its callback is all this tap
				// does. The chosen photo comes back through that callback.
				tap.Tapped += (sender, e) => {  
					Device.BeginInvokeOnMainThread ((Action)(()=>{
						new MediaPicker ((Action< MediaFile>)this.UserPhotoSeleted);
					}));
				}; 
				image.GestureRecognizers.Add (tap); 
				// 布局
				var r = new RelativeLayout { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };
				// When delete badges are shown, the image is inset by 10 on the top and left so
				// the add tile lines up with the picture tiles.
				int constint = 0;
				if (IsDelete) {
					constint = 10;
				}
				r.Children.Add (image, Constraint.Constant (constint),
				                Constraint.Constant (constint),
				                Constraint.RelativeToParent (rela => rela.Width - constint),
				                Constraint.RelativeToParent (rela => rela.Height - constint));
				// 计算行与列
				int row;
				int column;
				// Worked example with ColumnNum 4. For i = 4: 4/4 = 1 with remainder 0, so row 1
				// and column 4, which is cell (0,3). For i = 5: row 1+1 = 2 and column 1, which is
				// cell (1,0).
				row = i / this.ColumnNum;
				row = i % this.ColumnNum == 0 ? row : (row + 1);
				column = i % this.ColumnNum;
				column = column == 0 ? this.ColumnNum : column;
					
				Grid.SetRow (r, (row - 1));
				Grid.SetColumn (r, (column - 1));

				//添加到界面中
				this.Children.Add (r); 
				// LoadEndCommand runs only when the add tile is built. A grid without an add tile
				// never signals the end of loading.
				if (LoadEndCommand != null) {
					LoadEndCommand.Execute (null);
				}
			}
		}

		/// <summary>
		/// Sets the picture.
		/// </summary>
		/// <param name="item">Path.</param>
		/// <param name="index">Index.</param>
		private async Task SetPicture(PhotoItem item, int index)
		{
			// The tile is built on the main thread. The returned task completes right away, before
			// the tile exists.
			Device.BeginInvokeOnMainThread (()=>{
				var image = new Image () {
					Aspect = Aspect.Fill,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,  
				};
				// 删除按钮
				var deleteImage = new Image {Aspect=Aspect.Fill};
				{
					deleteImage.WidthRequest = 20;
					deleteImage.HeightRequest = 20;
					deleteImage.Source = PictureSelectLayout.BtnDelect;
				};
				// 选择按钮--off
				var addImageOff = new Image {Aspect = Aspect.Fill};{
					addImageOff.WidthRequest = 20;
					addImageOff.HeightRequest = 20;
					addImageOff.Source = "photo_btn_off.png";
				}
				// 选择按钮--on
				var addImageOn = new Image{Aspect = Aspect.Fill};{
					addImageOn.WidthRequest = 20;
					addImageOn.HeightRequest = 20;
					addImageOn.Source = "photo_btn_on.png";
				}
				// 遮盖
				var mask = new Label{
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					VerticalOptions = LayoutOptions.Center,
					Text = "正在上传",
					TextColor = Color.Red,
					XAlign = TextAlignment.Center,
					FontSize = 10,
				};

				#region 设置界面加载图片
				// In postop mode the file is read and resized to a 100x100 thumbnail. The stream
				// is created once and handed back by the source factory.
				if (IsPostop) {
					var bytes = ImageComPress.ResizeImage(FileSystem.ReadAllBytes (item.Url),100,100);

					MemoryStream mem = new MemoryStream (bytes);
					image.Source = ImageSource.FromStream (() =>
						mem
					);
				} else {
					if (item.IsLocal) {
						// A missing local file gets the placeholder image. Paths containing
						// "assets" skip this existence check and go to the copy step instead.
						if (!FileSystem.Exists (item.Url) && !item.Url.Contains("assets")) {
							image.Source = "pictures_no.png";
						} else {
							if (item.Url.Contains ("assets")) {
								// The asset is copied under a timestamped .jpg name in the
								// device's local path, and item.Url is rewritten, so later
								// rebuilds read the copy. If the copy throws, Url keeps its old
								// value and the resize below reads that path.
								try{
									//复制图片到本地
									var deviceExtends = ObjectContainer.Resolve<IDeviceService> ();
									string localPath = deviceExtends.LocalPath;
									string now = DateTime.Now.ToString ("yyyy年HH点mm分ss秒ffff");
									string filePath = localPath + "/" + now + ".jpg";
									FileSystem.WriteAllBytes (filePath, FileSystem.ReadAllBytes (item.Url));
									item.Url = filePath;
								}catch(Exception){
									
								}
							}
							var resizedImage = ImageComPress.ResizeImage (FileSystem.ReadAllBytes (item.Url), 100, 100);
							image.Source = ImageSource.FromStream (() =>
								new MemoryStream (resizedImage)
							);
						}
					} else {
						// Remote items display the thumbnail URL that PhotoSourceConverter
						// produces for PhotoSizeType.Thumb.
						image.Source = converter.Convert (item.Url, null, PostOp.Core.Converters.PhotoSizeType.Thumb, null).ToString ();
					}
				}
				#endregion

				var r = new RelativeLayout { HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand };

				int constint = 0;
				if (IsDelete) {
					constint = 10;
				}
				r.Children.Add (image, Constraint.Constant (constint),
				                Constraint.Constant (constint),
				                Constraint.RelativeToParent (rela => rela.Width - constint),
				                Constraint.RelativeToParent (rela => rela.Height - constint));
				// 删除图标
				if (IsDelete) {
					r.Children.Add (deleteImage, Constraint.Constant (0), Constraint.Constant (0), Constraint.Constant (20)
					                , Constraint.Constant (20));

					var tap = new TapGestureRecognizer ();
					// Removes the item, clears all tiles and rebuilds the whole grid, so every
					// item after this one moves back by one slot.
					tap.Tapped += (sender, e) => {
						this.PictureList.Remove (item);
						this.Children.Clear ();
						this.SetPictureWithAdd ();
					};
					deleteImage.GestureRecognizers.Add (tap);
				}
				if (IsMask) {
					// 遮盖
					mask.BindingContext = item;
					// The Text binding to the item's Mask property replaces the default text set
					// above. The label sits at half the tile height, across its full width, 20
					// high.
					mask.SetBinding (Label.TextProperty, "Mask");
					r.Children.Add (mask, Constraint.Constant (0), 
						Constraint.RelativeToParent (rela => rela.Height / 2), 
						Constraint.RelativeToParent (rela => rela.Width),
						Constraint.Constant (20));

					var tapMask2 = new TapGestureRecognizer ();
					tapMask2.Tapped += (sender, e) => {
						var viewer = DependencyService.Get<IPhotoBrowserService> ();
						// Opens the photo browser on the whole list at this item's index. Remote
						// URLs are converted to full size and thumbnails to Thumb size. When
						// Category and Created both format as empty, the caption is " - " and gets
						// replaced by an empty string.
						viewer.Show (
							this.PictureList.Select (c=> new PhotoItem { 
								Url = c.IsLocal? c.Url : converter.Convert (c.Url, null, null, null).ToString (), 
								ThumbUrl = converter.Convert (c.Url, null, PostOp.Core.Converters.PhotoSizeType.Thumb, null).ToString (),
								Created = c.Created, 
								Title = string.Empty,
								IsLocal = c.IsLocal,
								Caption = string.Format("{0} - {1}", c.Category, c.Created) == " - " ? string.Empty : string.Format("{0} - {1}", c.Category, c.Created)
							}).ToList(),
							this.PictureList.IndexOf(item));

					};
					mask.GestureRecognizers.Add (tapMask2);
				}
				// The off and on badges are stacked in the top-right corner, with "on" hidden.
				// Each rebuild therefore shows every tile as unselected.
				if (IsMutilSelect) { 
					r.Children.Add (addImageOff, 
						Constraint.RelativeToParent(rela=>rela.Width - 20),
						Constraint.Constant (0),
						Constraint.Constant (20),
						Constraint.Constant (20)
					);
					r.Children.Add (addImageOn,
						Constraint.RelativeToParent(rela=>rela.Width - 20),
						Constraint.Constant (0),
						Constraint.Constant (20),
						Constraint.Constant (20) 
					);
					addImageOn.IsVisible = false;

					var tap2 = new TapGestureRecognizer ();
					tap2.Tapped += (sender, e) => {
						if (addImageOn.IsVisible) {
							addImageOff.IsVisible = true;
							addImageOn.IsVisible = false;
							item.IsSelected = false;
							PictureSelectedList.Remove (item);
						} else {
							// At most 9 selections through a tap on the image. With 9 already
							// chosen, the tenth tap only shows a toast and changes nothing.
							if (PictureSelectedList.Count >= 9) {
								IDialogService dialog = ObjectContainer.Resolve<IDialogService>(); 
								dialog.Toast("最多选择9张", 3, null, MaskType.Black, true);   
								return;
							}

							addImageOff.IsVisible = false;
							addImageOn.IsVisible = true;
							item.IsSelected = true;
							PictureSelectedList.Add (item);
						}
					};
					image.GestureRecognizers.Add (tap2); 

				} else {
					// Without multi-select, tapping the image opens the same browser view that the
					// mask tap opens.
					var tap22 = new TapGestureRecognizer ();
					tap22.Tapped += (sender, e) => {
						var viewer = DependencyService.Get<IPhotoBrowserService> ();
						viewer.Show (
							this.PictureList.Select (c=> new PhotoItem { 
								Url = c.IsLocal? c.Url : converter.Convert (c.Url, null, null, null).ToString (), 
								ThumbUrl = converter.Convert (c.Url, null, PostOp.Core.Converters.PhotoSizeType.Thumb, null).ToString (),
								Created = c.Created, 
								Title = string.Empty,
								IsLocal = c.IsLocal,
								Caption = string.Format("{0} - {1}", c.Category, c.Created) == " - " ? string.Empty : string.Format("{0} - {1}", c.Category, c.Created)
							}).ToList(),
							this.PictureList.IndexOf(item));
					};
					image.GestureRecognizers.Add (tap22);
				}
				var tapPic = new TapGestureRecognizer ();
				// Wired to both badges. It toggles in the same way as the image tap but does not
				// check the 9-item limit.
				tapPic.Tapped += (sender, e) => { 
					if (addImageOn.IsVisible) {
						addImageOff.IsVisible = true;
						addImageOn.IsVisible = false;
						item.IsSelected = false;
						PictureSelectedList.Remove (item);
					} else { 
						addImageOff.IsVisible = false;
						addImageOn.IsVisible = true;
						item.IsSelected = true;
						PictureSelectedList.Add (item);
					}
				};
				addImageOff.GestureRecognizers.Add (tapPic); 
				addImageOn.GestureRecognizers.Add (tapPic);


				// 计算行与列
				int row;
				int column;
				// Same 1-based slot-to-cell mapping as the add tile: index 6 with 4 columns gives
				// row 2, column 2, which is cell (1,1).
				row = index / this.ColumnNum;
				row = index % this.ColumnNum == 0 ? row : (row + 1);
				column = index % this.ColumnNum;
				column = column == 0 ? this.ColumnNum : column;
					
				Grid.SetRow (r, (row - 1));
				Grid.SetColumn (r, (column - 1));

				//添加到界面中
				this.Children.Add (r); 
			});
		}

		/// <summary>
		/// The limit counts every item already in PictureList, not only selected ones. The picked
		/// file is compressed into the local path under an IMG_ name with a timestamp to the
		/// fraction of a second. The path is rebuilt from that same name, then added as a local
		/// item, and the grid is rebuilt.
		/// </summary>
		private void UserPhotoSeleted(MediaFile obj)
		{
			if(this.PictureList.Count >= 9){
				IDialogService dialog = ObjectContainer.Resolve<IDialogService>(); 
				dialog.Toast("最多选择9张", 3, null, MaskType.Black, true);   
				return;
			}

			var deviceExtend = ObjectContainer.Resolve<IDeviceService>();
			var now = DateTime.Now;
			var filename = "IMG_" + now.ToString ("yyyyMMddHHmmssffff") + ".jpg";
			ImageComPress.ImageCompression (obj.Path, 1f, 1f, filename, deviceExtend.LocalPath);
			// 保存的文件
			var path =deviceExtend.LocalPath + "/" + filename;

			this.PictureList.Add (new PhotoItem (){Url =path,IsLocal = true, IsAdd = false,Caption = "-" });
			SetPictureWithAdd ();
		} 
		/// <summary>
		/// Setups the layout.
		/// </summary>
		/// <returns>The layout.</returns>
		public async Task SetupLayout () 
		{
			// Width is the screen width in dips minus WidthSpace. If no IDeviceExtend resolves,
			// WidthRequest keeps its value, which for a Forms view defaults to -1, and the method
			// stops at the check below.
			var deviceExtend = ObjectContainer.Resolve<IDeviceExtend> ();
			if (deviceExtend != null) { 
				this.WidthRequest = deviceExtend.ScreenWidthDip - WidthSpace;
			}

			this.Children.Clear ();

			var column = ColumnNum;
			var width = WidthRequest;
			if (column <= 0 || WidthRequest <= 0 || PictureList == null) {
				return;
			}
			// Worked example: 5 items plus the add tile make 6 slots over 4 columns, so 6/4 = 1
			// with remainder 2, giving 2 rows. With width 360 and spacing 6, columnWidth = (360 -
			// 18) / 4 = 85.5.
			var pictureNum = IsAdd ? PictureList.Count + 1: PictureList.Count;
			var rows = pictureNum / column;
			var columnWidth = (width - ColumnSpacing * (column - 1)) / column;



			rows = pictureNum % column == 0 ? rows : (rows + 1);

			for (var i = 0; i < column; i++) {
				this.ColumnDefinitions.Add (new ColumnDefinition () { Width = new GridLength (columnWidth) });
			}
			for (var i = 0; i < rows; i++) {
				// Rows are as tall as the columns are wide, so every cell is square.
				this.RowDefinitions.Add (new RowDefinition () { Height = new GridLength (columnWidth) });
			}
			// Total height is the rows plus the gaps between them, without a trailing gap. With
			// the numbers above: (85.5 + 6) * 2 - 6 = 177.
			this.HeightRequest = (columnWidth + RowSpacing) * rows - RowSpacing;
		}

		/// <summary>
		/// 文件管理
		/// </summary>
		/// <value>The file system.</value>
		public IFileSystem FileSystem { 
			get { 
				return fileSystem;
			}

			set { 
				if (fileSystem == value) {
					return;
				}
				fileSystem = value;
				this.OnPropertyChanged ("FileSystem");
			}
		}

		/// <summary>
		/// 图片工具类
		/// </summary>
		/// <value>The image compress.</value>
		public IImageHelper ImageComPress { 
			get { 
				return imgCompress;
			}

			set { 
				if (imgCompress == value) {
					return;
				}
				imgCompress = value;
				this.OnPropertyChanged ("ImageComPress");
			}
		}

		/// <summary>
		/// 图片显示集合
		/// </summary>
		/// <value>The list pic.</value>
		public ObservableCollection<Picture> ListPic { 
			get { 
				return listPicture;
			}

			set { 
				if (listPicture == value) {
					return;
				}
				listPicture = value;
				this.OnPropertyChanged ("ListPic");
			}
		}
	}
}
