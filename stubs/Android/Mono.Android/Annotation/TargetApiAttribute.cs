// Stand-in for the Android host: marks code written for a given API level.
using System;

namespace Android.Annotation
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class TargetApiAttribute : Attribute
    {
        public int Value { get; set; }
    }
}
