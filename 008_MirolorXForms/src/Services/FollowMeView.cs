/*
 * Builds a full-screen overlay with a 70%-alpha black backdrop and a full-width guide image at a
 * given vertical offset. A 96x38 "iknow.png" button sits centred horizontally, either below or
 * above the image. Vertical sizes are scaled from a 375-dip-wide reference by the screen width in
 * dips. Tapping the button raises IKnowButtonTapped.
 */
using System;
using System.Resources;
using Mirolor.XPlatforms.Devices;
using Xamarin.Forms;
using XLabs.Ioc;
using XLabs.Platform.Device;

namespace Mirolor.XForms.Services
{
	internal class FollowMeView : ContentView
	{
		private Image imageView;

		public FollowMeView (double startY, double height6, bool bottomAligned)
		{
			BackgroundColor = Color.Black.MultiplyAlpha (0.7);

			imageView = new Image {
				BackgroundColor = Color.Transparent,
				Aspect = Aspect.AspectFill,
			};

			double iknowWidth = 96d;
			double iknowHeight = 38d;
			var iknowButton = new StackLayout {
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Children = {
					new Image () {
						BackgroundColor = Color.Transparent,
						WidthRequest = iknowWidth,
						HeightRequest = iknowHeight,
						Source = "iknow.png",
						Aspect = Aspect.AspectFill,
					},
				}
			};
			// The StackLayout acts as the button through this tap recognizer.
			iknowButton.GestureRecognizers.Add (new TapGestureRecognizer () {
				Command = new Command (() => {
					OnIKnowButtonTapped ();
				}),
			});

			var relativeLayout = new RelativeLayout {
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
			};
			var resolver = Resolver.Resolve<IDevice>();
			var display = resolver.Display;
			var deviceExtend = Resolver.Resolve<IDeviceExtend> ();
			// For example, height6 200 on a 414-dip-wide screen gives 200 * 414 / 375 = 220.8
			// dips.
			double pictureHeight = height6 * deviceExtend.ScreenWidthDip / 375d;
			double buttonLayoutStartY = 0d;
			// With bottomAligned, startY is the image's bottom edge, and this turns it into the
			// top edge.
			if (bottomAligned)
				startY -= pictureHeight;
			// The button goes 20 dips below the image when the image, the scaled button and 60
			// dips of margin fit on screen. Otherwise it goes above the image. For example, with
			// width 375, height 667, startY 500 and height6 150: 500 + 188 + 60 = 748, which is
			// more than 667, so the button is placed at 500 - 78 = 422.
			if (startY + (height6 + iknowHeight) * deviceExtend.ScreenWidthDip / 375d + 40d + 20d < deviceExtend.ScreenHeightDip)
				buttonLayoutStartY = startY + height6 * deviceExtend.ScreenWidthDip / 375d + 20d;
			else
				buttonLayoutStartY = startY - (iknowHeight * deviceExtend.ScreenWidthDip / 375d + 40d);
			// The image height comes from pictureHeight, not from the parent.
			relativeLayout.Children.Add (imageView,
				Constraint.Constant (0d),
				Constraint.Constant (startY),
				Constraint.RelativeToParent (v => v.Width),
				Constraint.RelativeToParent (v => pictureHeight));
			// The button's size stays at 96x38 on every screen. Only its vertical position uses
			// the scaled height.
			relativeLayout.Children.Add (iknowButton,
				Constraint.RelativeToParent (v => (v.Width - iknowWidth) / 2d),
				Constraint.RelativeToParent (v => buttonLayoutStartY),
				Constraint.RelativeToParent (v => iknowWidth),
				Constraint.RelativeToParent (v => iknowHeight));

			Content = relativeLayout;
		}

		/// <summary>
		/// Write-only: it passes the value straight to the guide image.
		/// </summary>
		public string ImageSource {
			set {
				imageView.Source = value;
			}
		}

		#region IKnowButtonTapped
		public event EventHandler IKnowButtonTapped;

		public void OnIKnowButtonTapped ()
		{
			// Does nothing when no handler is attached, and it sends null as the event args.
			if (IKnowButtonTapped != null)
				IKnowButtonTapped.Invoke (this, null);
		}
		#endregion
	}
}
