using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;

using Android.Webkit;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;

namespace  Mirolor.XForms.Droid{
	public class MimeTypes{
		Dictionary<string,string> mimeTypes;
		Dictionary<string,int> icons;
		public MimeTypes(){
			mimeTypes = new Dictionary<string, string> ();
			icons = new Dictionary<string, int> ();
		}

		/// <summary>
		/// The icon is keyed by MIME type, not by extension, so the first icon added for a type
		/// wins, even when later extensions map to the same type.
		/// </summary>
		public void Add (string extension, string type, int icon){

			Add(extension, type);
			if (!icons.ContainsKey (type)) {
				icons.Add (type, icon);
			}
		}

		/// <summary>
		/// The extension is lower-cased before it is stored, and the first mapping for it is kept;
		/// later duplicates are ignored.
		/// </summary>
		public void Add (string extension, string type){

			extension = extension.ToLower ();
			if (!mimeTypes.ContainsKey (extension)) {
				mimeTypes.Add (extension, type);
			}
		}

		public string GetMimeType (string fileName){

			string extension = System.IO.Path.GetExtension(fileName);
			if (! string.IsNullOrEmpty(extension))
			{
				string mimeType = MimeTypeMap.Singleton.
					GetMimeTypeFromExtension(extension.Substring(1));

				if (!string.IsNullOrEmpty(mimeType) )
				{
					return mimeType;
				}
			}
			// Fallback keys include the leading dot from Path.GetExtension, so "a.PNG" is looked
			// up as ".png"; entries added without the dot never match.
			extension = extension.ToLower ();

			string result = string.Empty;
			if (mimeTypes.ContainsKey (extension)) {
				result = mimeTypes [extension];
			}

			if (string.IsNullOrEmpty (result)) {
				result = "*/*";
			}

			return result;
		}

		/// <summary>
		/// Returns 0 when no icon was registered for the type.
		/// </summary>
		public int GetIcon(string mimeType){
			int result = 0;
			if (icons.ContainsKey (mimeType)) {
				result = icons [mimeType];
			}

			return result;
		}
	}


	public class MimeTypeParser {
		XmlReader reader;
		string packageName;
		Resources resources;

		public static string TagMimeTypes = "MimeTypes";
		public static string TagType = "type";


		public static string AttrExtension = "extension";
		public static string AttrMimeType = "mimetype";
		public static string AttrIcon = "icon";

		public MimeTypeParser (Context context,string packageName) {
			this.packageName = packageName;

			resources = context.PackageManager.GetResourcesForApplication(packageName);
		}

		public MimeTypes FromXml(Stream stream){
			reader = XmlReader.Create (stream);

			return new MimeTypes ();

		}

		public MimeTypes FromXmlReader(XmlReader reader){
			this.reader = reader;
			return new MimeTypes ();
		}
	}

}
