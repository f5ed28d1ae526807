using PostOp.Shared.Models;
using System;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// 设备功能服务
    /// 
    /// </summary>
    public interface IDeviceService
    {
        /// <summary>
        /// 获取设备信息
        /// </summary>
        /// <returns></returns>
        Device Get();
      
        /// <summary>
        /// 打开应用
        /// </summary>
        /// <param name="uri"></param>
        void OpenUri(Uri uri);

        /// <summary>
        /// The name is kept as it stands. It holds the platform identifier string.
        /// </summary>
        string PlantForm { get; set; }
        /// <summary>
        /// These are the local base URL, the local file path and the album path. The album path is
        /// read-only because the platform decides it.
        /// </summary>
        string LocalUrl { get; set; }
        string LocalPath { get; set; }
        string LocalAlbumPath { get; }
    }

}
