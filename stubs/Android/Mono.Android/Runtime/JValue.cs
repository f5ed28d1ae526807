// Stand-in for the Android host: one argument of a JNI call.
using System;

namespace Android.Runtime
{
    public struct JValue
    {
        /// <summary>
        /// Separate fields, unlike Xamarin.Android's JValue, a union shaped like JNI's jvalue.
        /// </summary>
        readonly long value;
        readonly double d;

        public JValue(bool value) { this.value = value ? 1 : 0; d = 0; }
        public JValue(int value) { this.value = value; d = 0; }
        public JValue(long value) { this.value = value; d = 0; }
        public JValue(float value) { this.value = 0; d = value; }
        public JValue(double value) { this.value = 0; d = value; }
        public JValue(IntPtr value) { this.value = (long)value; d = 0; }
        public JValue(IJavaObject value) { this.value = value == null ? 0 : (long)value.Handle; d = 0; }
    }
}
