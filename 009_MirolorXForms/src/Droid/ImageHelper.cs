/*
 * Downsamples, rotates and JPEG-encodes images for the shared image helper interface. Each
 * decoding path first reads the image bounds with InJustDecodeBounds, picks an InSampleSize from
 * them, and only then decodes the pixels, so the full-size bitmap is never loaded.
 * ImageCompression works from file to file, while ResizeImage and ResizeImageToPortrait work on
 * byte arrays and return JPEG bytes. The static helpers do the sample-size maths, rotation and
 * encoding. On the portrait paths, a landscape source gets its target width and height swapped and
 * is turned 90 degrees.
 */
using Android.Graphics;
using Android.Media;
using System;
using System.IO;

namespace Mirolor.XForms.Droid
{
    public class ImageHelper : Mirolor.XCore.IImageHelper
    {

        public ImageHelper()
        {
        }

        /// <summary>
        /// Returns the path it wrote; File.Create overwrites an existing file at that path.
        /// </summary>
        public string ImageCompression(string srcImageFile,
            float imageCl, float scale, string fileName, string saveLocation)
        {
            BitmapFactory.Options options = new BitmapFactory.Options
            {
                InJustDecodeBounds = true
            };
            BitmapFactory.DecodeFile(srcImageFile, options); //此时返回bm为空

            int oldHeight = options.OutHeight;
            int oldWidth = options.OutWidth;
            int multiple = 1;
            float newHeight = oldHeight * imageCl;
            float newWidth = oldWidth * imageCl;

            // Example: a 4000 by 3000 image with imageCl 0.25 gives targets 1000 by 750 and both
            // ratios 4, so multiple is 4. With imageCl 1 or more the test fails and multiple stays
            // 1. BitmapFactory rounds a sample size that is not a power of two down, so a ratio of
            // 3 decodes at 2.
            if (oldHeight > newHeight || oldWidth > newWidth)
            {
                int heigthBei = (int)Math.Round((oldHeight / newHeight));
                int widthBei = (int)Math.Round((oldWidth / newWidth));
                multiple = Math.Min(heigthBei, widthBei);
            }


            //设置采样率
            options = new BitmapFactory.Options
            {
                InSampleSize = multiple
            };

            Bitmap bitmap = BitmapFactory.DecodeFile(srcImageFile, options);

            string filePath = saveLocation + "/" + fileName;
            FileStream stream = System.IO.File.Create(filePath);
            // Quality is 100 times scale, truncated, so 0.8 gives 80.
            bitmap.Compress(Bitmap.CompressFormat.Jpeg, (int)(100 * scale), stream);
            stream.Close();
            if (!bitmap.IsRecycled)
            {
                bitmap.Recycle();
            }

            return filePath;
        }


        public byte[] ResizeImage(byte[] imageData, int width, int height)
        {

            // Load the bitmap into memory
            var options = new BitmapFactory.Options
            {
                InJustDecodeBounds = true
            };
            // Bounds-only decode that fills OutWidth and OutHeight without allocating pixels.
            BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length, options);

            // Calculate scale
            options.InSampleSize = CalculateInSampleSize(options, width, height);

            // Decode the actual bitmap
            options.InJustDecodeBounds = false;

            using (var bitmap = BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length, options))
            {
                return GetJpegBytesFromBitmap(bitmap);
            }
        }

        public byte[] ResizeImageToPortrait(byte[] imageData, int width, int height)
        {
            int fixedWidth;
            int fixedHeight;

            var options = new BitmapFactory.Options
            {
                InJustDecodeBounds = true
            };
            BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length, options);

            // For a landscape source the requested box is turned sideways, so the sample size is
            // computed against the unrotated image.
            if (options.OutWidth > options.OutHeight)
            {
                fixedWidth = height;
                fixedHeight = width;
            }
            else
            {
                fixedWidth = width;
                fixedHeight = height;
            }

            // Calculate scale
            options.InSampleSize = CalculateInSampleSize(options, fixedWidth, fixedHeight);

            // Decode the actual bitmap
            options.InJustDecodeBounds = false;

            using (var bitmap = BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length, options))
            {
                // After the real decode, OutWidth and OutHeight describe the sampled bitmap, which
                // keeps the orientation seen in the bounds check, so the same branch is taken.
                if (options.OutWidth > options.OutHeight)
                {
                    // The rotated copy is a new bitmap; it and the sampled source are each
                    // released by their own using block.
                    using (var adjustedBitmap = AdjustPhotoRotation(bitmap, 90))
                    {
                        return GetJpegBytesFromBitmap(adjustedBitmap);
                    }
                }
                else
                {
                    return GetJpegBytesFromBitmap(bitmap);
                }
            }
        }

        #region static methods

        /// <summary>
        /// Quality is fixed at 100 here, unlike ImageCompression, which takes it from the caller.
        /// </summary>
        public static byte[] GetJpegBytesFromBitmap(Bitmap bitmap)
        {
            using (var smallerImageStream = new MemoryStream())
            {
                bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, smallerImageStream);
                return smallerImageStream.ToArray();
            }
        }

        public static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            var height = options.OutHeight;
            var width = options.OutWidth;

            var inSampleSize = 1;

            // Example: 4000 by 3000 against 1000 by 750 gives half sizes 2000 and 1500 and
            // thresholds 750 and 562. The loop doubles to 2, then to 4, and stops because 1500 / 4
            // = 375 is not above 562, so it returns 4. Both conditions must hold to keep doubling,
            // and the result is always a power of two.
            if (height > reqHeight || width > reqWidth)
            {
                var heightRatio = height / 2;
                var widthRatio = width / 2;

                while ((heightRatio / inSampleSize) > (reqHeight * 3 / 4)
                   && (widthRatio / inSampleSize) > (reqWidth * 3 / 4))
                {
                    inSampleSize *= 2;
                }
            }

            return inSampleSize;
        }

        public static Bitmap AdjustPhotoRotation(Bitmap bm, int orientationDegree)
        {
            // Any multiple of 360, including 0, returns the same bitmap instance, so callers may
            // get their input back.
            if (orientationDegree % 360 == 0)
            {
                return bm;
            }
            Matrix m = new Matrix();
            // Rotates about the centre; CreateBitmap with filtering makes a new bitmap and leaves
            // the source intact, and on OutOfMemoryError the method returns null.
            m.SetRotate(orientationDegree,
                    (float)bm.Width / 2, (float)bm.Height / 2);
            try
            {
                return Bitmap.CreateBitmap(bm, 0, 0, bm.Width, bm.Height,
                        m, true);

            }
            catch (Java.Lang.OutOfMemoryError)
            {
            }
            return null;
        }

        public static Bitmap GetOptBitmapFromLocalFile(string url, int width, int height)
        {
            try
            {
                bool isPortrait = true;
                int degree = 0;

                var exif = new ExifInterface(url);
                int orientation = exif.GetAttributeInt(ExifInterface.TagOrientation, 9);

                BitmapFactory.Options options = new BitmapFactory.Options
                {
                    InJustDecodeBounds = true
                };
                BitmapFactory.DecodeFile(url, options);
                int heigth = options.OutHeight;
                int widht = options.OutWidth;

                isPortrait = widht < heigth;

                // A landscape file gets degree 90, and three XORs swap the requested sizes without
                // a temporary: width 3 and height 5 become width 6, then height 3, then width 5.
                if (!isPortrait)
                {
                    degree = 90;
                    width = width ^ height;
                    height = height ^ width;
                    width = width ^ height;
                }
                else
                {
                    degree = 0;
                }

                options.InSampleSize = CalculateInSampleSize(options, width, height);
                options.InJustDecodeBounds = false;
                var bit = BitmapFactory.DecodeFile(url, options);
                return AdjustPhotoRotation(bit, degree);
            }
            catch (FileNotFoundException)
            {
                // A missing file yields null whether it is reported as the .NET or the Java
                // exception type; other exceptions propagate to the caller.
                return null;
            }
            catch (Java.IO.FileNotFoundException)
            {
                return null;
            }
        }

        #endregion
    }
}
