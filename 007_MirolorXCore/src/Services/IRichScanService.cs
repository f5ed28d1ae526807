/*
 * Declares two awaitable scans, one live and one from a picture, each yielding a string.
 */
using System.Threading.Tasks;

namespace Mirolor.XCore.Services
{
    public interface IRichScanService
    {
        Task<string> Scan();
        Task<string> ScanPicture();
    }
}
