using System;
using System.IO;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Core.Services
{
    /// <summary>
    /// The app's settings; each starts with its defaults until the app sets it, and all but
    /// IntroShown are for this run.
    /// </summary>
    public class AppSettingService : IAppSettingService
    {
        public AppSettingService()
        {
            WorkBenchSetting = new WorkBenchSetting();
            AdSetting = new AdSetting();
        }

        public WorkBenchSetting WorkBenchSetting { get; set; }

        public AdSetting AdSetting { get; set; }

        /// <summary>
        /// Kept between runs, as a file in the app's folder (where device.uuid is).
        /// </summary>
        public bool IntroShown
        {
            get { return File.Exists(IntroFile); }
            set
            {
                if (value)
                    File.WriteAllText(IntroFile, string.Empty);
                else
                    File.Delete(IntroFile);
            }
        }

        static string IntroFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "intro.shown"); }
        }
    }
}
