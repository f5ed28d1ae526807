/*
 * Declares conversion of coordinates or an address to Baidu map coordinates, and two distance
 * measures between points, each given as longitude before latitude.
 */
using System.Threading.Tasks;

namespace Mirolor.XCore.Services
{
    public interface ICoordinateService
    {
        Task<double[]> ToBaiduCoord(double[] orgCoord);

        Task<double[]> AdressToBaiduCoord(string address, string city);

        double GetShortDistance(double lon1, double lat1, double lon2, double lat2);

        double GetLongDistance(double lon1, double lat1, double lon2, double lat2);
    }
}
