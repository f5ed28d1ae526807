/*
 * Keeps an application-wide Context in static state, reads the package name and version through it
 * and opens files in an external viewer. Context must be assigned before Version can report
 * anything other than its fallback, and assigning it also copies the package name that the version
 * lookup uses. A single Md5FileNameGenerator instance is shared through a static field.
 */
using System;
using Android.Content;
using Android.Net;
using Android.Content.PM;

using Com.Nostra13.Universalimageloader.Cache.Disc.Naming;
using Com.Nostra13.Universalimageloader.Core;
using Com.Nostra13.Universalimageloader.Core.Assist;
using Com.Nostra13.Universalimageloader.Core.Display;
using Com.Nostra13.Universalimageloader.Utils;
 

namespace Mirolor.XForms.Droid.IM.Chatting
{
     public  class IMAppManager
    {
         private static Context context = null;

         public IMAppManager()
         {
         }

         public static string PackageName { get; private set; }
         

         public static Context Context 
         {
             get
             {
                 return context;
             }
             set
             {
                 // PackageName is taken at assignment, so it always matches the stored Context.
                 context = value;
                 PackageName = context.PackageName;
               
             }
         }

         public static string Version
         {

             get
             {
                 // "0.0.0" is returned when no Context is set or the package lookup throws.
                 string version = "0.0.0";
                 if (Context==null)
                 {
                     return version;
                 }
                 try
                 {
                     PackageInfo pi = Context.PackageManager.GetPackageInfo(PackageName, PackageInfoFlags.MetaData);

                     return pi.VersionName;
                 }
                 catch
                 {

                 }

                 return version;
             }
         }


        /// <summary>
        /// 打开预览文件
        /// </summary>
        /// <param name="context"></param>
        /// <param name="path"></param>
        public  static void DoViewFilePrevieIntent(Context context,string path)
        {
            // The file is opened through a view intent with a file URI and the MIME type from
            // MimeTypesTools; NewTask is added because the context may not be an Activity, and any
            // failure, such as no app handling the type, is caught and ignored.
            try
            {
                Intent intent = new Intent();
                intent.AddFlags(ActivityFlags.NewTask);
                intent.SetAction(Intent.ActionView); /***设置Action***/

                string mime = MimeTypesTools.GetMimeType(context, path);

                Java.IO.File file = new Java.IO.File(path);

                intent.SetDataAndType(Android.Net.Uri.FromFile(file), mime);
                context.StartActivity(intent);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Md5 file namer
        /// </summary>
         public static Md5FileNameGenerator md5FileNameGenerator = new Md5FileNameGenerator();

    }
}
