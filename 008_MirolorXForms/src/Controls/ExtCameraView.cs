/*
 * Extends CameraView with three method-event pairs: taking a picture, delivering captured bytes,
 * and switching the flash. Each raises its event only when subscribed, and TakePictureHandler
 * receives null event arguments.
 */
using System;
using Xamarin.Forms;
using XLabs.Forms.Controls;

namespace Mirolor.XForms.Controls
{
	public class ExtCameraView : CameraView
	{
		public event EventHandler TakePictureHandler;
		public void OnTakePicture()
		{
			if (this.TakePictureHandler != null) 
				this.TakePictureHandler(this, null);
		}

		public event EventHandler<byte[]> TakePictureCompleted;
		public void OnTakePictureCompleted(byte[] mem)
		{
			if (this.TakePictureCompleted != null) 
				this.TakePictureCompleted(this, mem);
		}

		public event EventHandler<bool> FlashSwitchHandler;
		public void OnFlashSwitch(bool on)
		{
			if (this.FlashSwitchHandler != null) 
				this.FlashSwitchHandler(this, on);
		}

		public ExtCameraView ()
		{
		}
	}
}
