/*
 * Declares a .NET attribute bound to a Java annotation that holds one string, which is set and
 * read through Value.
 */
using System;

namespace Com.Baidu.Mobstat.Util {
    [Android.Runtime.Annotation("com.baidu.mobstat.util.SDKTip")]
	public class SDKTipAttribute : Attribute {
        string tipValue;
        [Android.Runtime.Register("value")]
        public string Value {
            get {
                return tipValue;
            }
            set {
                tipValue = value;
            }
        }

        /// <summary>
        /// Value stays null until it is assigned.
        /// </summary>
        public SDKTipAttribute() { }
    }
}
