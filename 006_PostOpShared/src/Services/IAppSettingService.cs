using PostOp.Shared.Models;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// App配置服务
    /// </summary>
    public interface IAppSettingService
    {

        /// <summary>
        /// 医生工作概览参数
        /// </summary>
        WorkBenchSetting WorkBenchSetting { get; set; }

        /// <summary>
        /// ad设置
        /// </summary>
        AdSetting AdSetting { get; set; }

        /// <summary>
        /// 引导页已看过 (the doctor's intro shows on the first start only)
        /// </summary>
        bool IntroShown { get; set; }
    }
}
