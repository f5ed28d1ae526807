/*
 * Overlays a small marker icon on the bottom-right corner of a circular photo. Both images bind to
 * paths the caller passes, resolved against the binding context the layout inherits.
 */
using Xamarin.Forms;
using PostOp.Core.Converters;
using Mirolor.XForms.Controls;

namespace PostOp.Core.Views
{
	public class PatientPhotoLayout : RelativeLayout
	{
		PhotoSourceConverter pConverter = new PhotoSourceConverter();
		public PatientPhotoLayout (string photoPath, string isFavoritePath)
		{
			var image = new CircleImage ();
			// The value at photoPath goes through PhotoSourceConverter, with the Thumb size type
			// as the converter parameter.
			image.SetBinding (Image.SourceProperty, new Binding(photoPath, 
				converter: pConverter, 
				converterParameter: PhotoSizeType.Thumb)
			);

			var gzImage = new Image() { Source = "details_ic_follow.png" };
			// The marker's visibility follows the value found at isFavoritePath.
			gzImage.SetBinding (Image.IsVisibleProperty, isFavoritePath);

			Children.Add (image, Constraint.Constant(0), Constraint.Constant(0), Constraint.RelativeToParent((p) => p.Width), Constraint.RelativeToParent((p) => p.Height));
			var gzImageSize = 16;
			// The marker is 16 by 16 and sits in the bottom-right corner, so for a 50 by 50 parent
			// it is placed at (34, 34).
			Children.Add (gzImage, 
				Constraint.RelativeToParent((p) => p.Width - gzImageSize),
				Constraint.RelativeToParent((p) => p.Height - gzImageSize),
				Constraint.Constant(gzImageSize),
				Constraint.Constant(gzImageSize));
		}
	}
}
