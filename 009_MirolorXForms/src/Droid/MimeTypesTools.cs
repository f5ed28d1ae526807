/*
 * Looks up a MIME type for a file name, parsing the app's mimetypes XML resource once on first use
 * and caching the parsed table in a static field for every later call.
 */
using System;
using System.Xml;
using Android.Content;
using Android.Content.Res;

namespace Mirolor.XForms.Droid
{
    public class MimeTypesTools
    {
        /// <summary>
        /// Shared by all calls; stays null until the first GetMimeType call loads it and is not
        /// reset afterwards.
        /// </summary>
        private static MimeTypes mimeTypes;

        static MimeTypesTools()
        {
        }

        public MimeTypesTools()
        {
        }
        /// <summary>
        /// 根据文文件当前扩展名取得mimeType
        /// </summary>
        /// <param name="context"></param>
        /// <param name="fileName">带扩展名的文件名</param>
        /// <returns></returns>
        public static string GetMimeType(Android.Content.Context context,string fileName)
        {
            // Loading has to come first so the cached table exists before the lookup below uses
            // it.
            LoadMimeTypes(context);

            if (!string.IsNullOrEmpty(fileName))
            {
                // The name is lower-cased before lookup, so "Photo.JPG" is passed as "photo.jpg".
                fileName = fileName.ToLower();
                return mimeTypes.GetMimeType(fileName);
            }
            else
            {
                // A null or empty name yields the wildcard type without touching the table.
                return "*/*";
            }
        }

        private static void LoadMimeTypes(Android.Content.Context context)
        {
            // Only the first call builds the table; the parser receives the context and its
            // package name.
            if (mimeTypes == null)
            {

                MimeTypeParser my_MimeTypeparser = new MimeTypeParser(context, context.PackageName);
                XmlReader xml = context.Resources.GetXml(Resource.Xml.mimetypes);
                mimeTypes = my_MimeTypeparser.FromXmlReader(xml);
            }
        }
    }
}
