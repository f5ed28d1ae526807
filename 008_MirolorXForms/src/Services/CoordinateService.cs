/*
 * Converts coordinates for the Baidu map service and measures distances between longitude/latitude
 * points given in degrees. The two distance methods share the static constants below and need no
 * other state: GetShortDistance treats the gap as a flat right triangle, while GetLongDistance
 * measures the great-circle arc. ToBaiduCoord and AdressToBaiduCoord each send a single HTTP GET
 * to a Baidu web API and parse its JSON with Newtonsoft. Both return a two-element array, or throw
 * when the request or the parse fails or the status is non-zero. Distances come back in the same
 * length unit as DEF_R.
 */
using System;
using Mirolor.XCore.Services;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace Mirolor.XForms.Services
{
    public class CoordinateService : ICoordinateService
    {
        public CoordinateService()
        {
        }

        /// <summary>
        /// These constants are rounded to 11 decimals, and both distance methods use them.
        /// DEF_PI180 converts degrees to radians, so 90 degrees becomes about 1.5708.
        /// </summary>
        private static double DEF_PI = 3.14159265359; // PI
        private static double DEF_2PI = 6.28318530712; // 2*PI
        private static double DEF_PI180 = 0.01745329252; // PI/180.0
        private static double DEF_R =6370693.5; // radius of earth

        /// <summary>
        /// This method is fast but only approximate, and best suited to short distances. It returns
        /// the hypotenuse of an east-west leg and a north-south leg, each measured on a sphere of
        /// radius DEF_R.
        /// </summary>
        public double GetShortDistance(double lon1, double lat1, double lon2, double lat2)
        {
            double ew1, ns1, ew2, ns2;
            double dx, dy, dew;
            double distance;
            // 角度转换为弧度
            ew1 = lon1 * DEF_PI180;
            ns1 = lat1 * DEF_PI180;
            ew2 = lon2 * DEF_PI180;
            ns2 = lat2 * DEF_PI180;
            // 经度差
            dew = ew1 - ew2;
            // 若跨东经和西经180 度，进行调整
            if (dew > DEF_PI)
                dew = DEF_2PI - dew;
            else if (dew < -DEF_PI)
                dew = DEF_2PI + dew;
            // By this point the wrap has moved dew back into the range -π to π. For example, lon1
            // 179 and lon2 -179 give 358° (about 6.2483 rad), and 2π minus that leaves about
            // 0.0349 rad, or 2°. The sign does not matter because dx is squared. The east-west leg
            // is scaled by the cosine of the first point's latitude only, so swapping the two
            // points can change the result slightly.
            dx = DEF_R * Math.Cos(ns1) * dew; // 东西方向长度(在纬度圈上的投影长度)
            dy = DEF_R * (ns1 - ns2); // 南北方向长度(在经度圈上的投影长度)
            // 勾股定理求斜边长
            distance = Math.Sqrt(dx * dx + dy * dy);
            return distance;
        }

        /// <summary>
        /// This method applies the spherical law of cosines and returns DEF_R times the central
        /// angle. The clamp matters because rounding can push the cosine just past 1 for identical
        /// or nearly identical points, and Math.Acos would then return NaN.
        /// </summary>
        public double GetLongDistance(double lon1, double lat1, double lon2, double lat2)
        {
            double ew1, ns1, ew2, ns2;
            double distance;
            // 角度转换为弧度
            ew1 = lon1 * DEF_PI180;
            ns1 = lat1 * DEF_PI180;
            ew2 = lon2 * DEF_PI180;
            ns2 = lat2 * DEF_PI180;
            // 求大圆劣弧与球心所夹的角(弧度)
            distance = Math.Sin(ns1) * Math.Sin(ns2) + Math.Cos(ns1) * Math.Cos(ns2) * Math.Cos(ew1 - ew2);
            // 调整到[-1..1]范围内，避免溢出
            if (distance > 1.0)
                distance = 1.0;
            else if (distance < -1.0)
                distance = -1.0;
            // 求大圆劣弧长度
            distance = DEF_R * Math.Acos(distance);
            // Identical points give a cosine of 1 after the clamp and Acos(1) = 0, so the distance
            // is 0.
            return distance;
        }

        /// <summary>
        /// orgCoord needs at least two elements, otherwise the indexing throws inside the try. The
        /// result holds x in element 0 and y in element 1, both taken from the service's reply.
        /// </summary>
        public async Task<double[]> ToBaiduCoord(double[] orgCoord)
        {
            double[] result=new double[2];
            // Any failure throws. That includes a network error, bad JSON, a non-zero
            // status or an empty result list. Callers can tell this apart from a real origin
            // point.
            try
            {
                // Element 1 of orgCoord is written first in the coords parameter and element 0
                // second, so the caller's array order is the reverse of the query order.
                String url = string.Format("http://api.map.baidu.com/geoconv/v1/?coords={0},{1}&from=1&to=5&ak=YOUR_BAIDU_AK",orgCoord[1],orgCoord[0]);
                var client = new HttpClient();
                var response=await client.GetAsync(url);
                string json = await response.Content.ReadAsStringAsync();
                JObject jObject = JObject.Parse(json);
                if (int.Parse(jObject["status"].ToString()) == 0)
                {
                    // Only the first converted point is read, because a single coordinate pair is
                    // sent. An empty list makes resultJson null, and the indexer on the next line
                    // then throws.
                    JToken resultJson = jObject["result"].ToList().FirstOrDefault();
                    result[0] = double.Parse(resultJson["x"].ToString());
                    result[1] = double.Parse(resultJson["y"].ToString());
                }
                else
                    throw new InvalidOperationException("Coordinate conversion returned status " + jObject["status"]);
            }
            catch (Exception e)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Null address or city is sent as an empty parameter rather than throwing. Like
        /// ToBaiduCoord, any failure throws.
        /// </summary>
        public async Task<double[]> AdressToBaiduCoord(string address, string city)
        {
            double[] result = new double[2];
            try
            {
                // Address and city are percent-encoded, so spaces, ampersands and non-ASCII text
                // cannot split or corrupt the query string.
                String url = string.Format("http://api.map.baidu.com/geocoder/v2/?ak=YOUR_BAIDU_AK&output=json&address={0}&city={1}", Uri.EscapeDataString(address ?? string.Empty), Uri.EscapeDataString(city ?? string.Empty));
                var client = new HttpClient();
                var response = await client.GetAsync(url);
                string json = await response.Content.ReadAsStringAsync();
                JObject jObject = JObject.Parse(json);
                if (int.Parse(jObject["status"].ToString()) == 0)
                {
                    // The reply's lng is stored in element 0 and lat in element 1. A reply without
                    // result.location makes this line throw.
                    result[0] = double.Parse(jObject["result"]["location"]["lng"].ToString());
                    result[1] = double.Parse(jObject["result"]["location"]["lat"].ToString());
                }
                else
                    throw new InvalidOperationException("Geocoding returned status " + jObject["status"]);
            }
            catch (Exception e)
            {
                throw;
            }
            return result;
        }
    }
}
