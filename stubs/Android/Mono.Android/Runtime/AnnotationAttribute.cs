// Stand-in for the Android host: ties a managed attribute to the Java annotation it stands for.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public class AnnotationAttribute : Attribute
    {
        public AnnotationAttribute(string javaName)
        {
            JavaName = javaName;
        }

        public string JavaName { get; private set; }
    }
}
