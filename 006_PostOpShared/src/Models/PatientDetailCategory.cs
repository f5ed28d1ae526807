/*
 * Carries one named entry of a discrete-data statistic, read from JSON as English and Chinese
 * names, a count and a line style number, with no logic of its own.
 */
using Newtonsoft.Json;

using Mirolor.XCore.Services;

namespace PostOp.Shared.Models {
    /// <summary>
    /// 离散型数据统计分类
    /// </summary>
    public class PatientDetailCategory {

        [JsonProperty("ename")]
        public string Ename {
            get;
            set;
        }

        [JsonProperty("cname")]
        public string Cname {
            get;
            set;
        }

        [JsonProperty("num")]
        public int Num {
            get;
            set;
        }

        [JsonProperty("lineStyle")]
        public int LineStyle {
            get;
            set;
        }
    }
}
