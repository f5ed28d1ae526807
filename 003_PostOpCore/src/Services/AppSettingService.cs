using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Core.Services
{
    /// <summary>
    /// The app's settings for this run; each starts with its defaults until the app sets it.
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
    }
}
