/*
 * Keeps one static queue of guide pictures, keyed by each page's ToString text, and shows them one
 * at a time as overlays through the resolved IMaskService. AddPicture appends entries. Show takes
 * the first entry that matches the page and wraps it in a FollowMeView. When that view's button is
 * tapped, Show removes the entry, hides the mask and runs again while any entries remain. Show
 * does nothing while a mask is already displayed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirolor.XForms.Views;
using XLabs.Enums;
using XLabs.Ioc;
using XLabs.Platform.Device;

namespace Mirolor.XForms.Services
{
	public class FollowMeService
	{
		/// <summary>
		/// Shared by every page. It stays null until the first AddPicture call creates it.
		/// </summary>
		private static List<FollowMePicture> pictureList;
		private const double UNINITIALIZED = -10000d;

		public FollowMeService ()
		{
		}

		public static bool IsNotIPad ()
		{
			// Returns false only on iOS when the hardware version contains "ipad" in any letter
			// case. A null or empty version counts as not an iPad.
			var hardwareVersion = Mirolor.XCore.ObjectContainer.Resolve<IDevice> ().HardwareVersion;
			if (Xamarin.Forms.Device.OS == Xamarin.Forms.TargetPlatform.iOS && !string.IsNullOrEmpty (hardwareVersion) && hardwareVersion.ToLower ().Contains ("ipad"))
				return false;
			return true;
		}

		/// <summary>
		/// Queues a guide picture for the page, shown by Show in the order added: its top at
		/// startY (its bottom when bottomAligned), its height given for a 375-dip-wide screen.
		/// </summary>
		public static void AddPicture (BaseView hostPage, string image, double startY, double height6, bool bottomAligned = false)
		{
			if (pictureList == null)
				pictureList = new List<FollowMePicture> ();
			pictureList.Add (new FollowMePicture {
				BaseViewName = hostPage.ToString (),
				Image = image,
				StartY = startY,
				Height6 = height6,
				BottomAligned = bottomAligned
			});
		}

		public static void Show (BaseView hostPage)
		{
			var maskService = Mirolor.XCore.ObjectContainer.Resolve<IMaskService> ();
			if (maskService.IsShow)
				return;
			if (null == hostPage || pictureList == null || pictureList.Count <= 0)
				return;
			// Matching uses ToString text, so pages with equal text share entries, and the
			// earliest added entry is shown first.
			var picture = pictureList.FirstOrDefault (p => p.BaseViewName == hostPage.ToString ());
			if (picture == null)
				return;
			var followMeView = new FollowMeView (picture.StartY, picture.Height6, picture.BottomAligned) {
				ImageSource = picture.Image,
				HorizontalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand,
				VerticalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand,
			};
			followMeView.IKnowButtonTapped += (s, e) => {
				// Dropping the shown picture lets the next call pick up the following entry for
				// this page.
				pictureList.Remove (picture);
				// Hiding must come before the recursive Show, which returns early while IsShow is
				// true.
				maskService.Hide ();
				if (pictureList.Count > 0)
					Show (hostPage);
			};
			maskService.Show (followMeView, null, 0f);
		}
	}
}
