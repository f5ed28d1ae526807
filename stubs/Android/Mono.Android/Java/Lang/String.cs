// Stand-in for the Android host: java.lang.String and java.lang.CharSequence; a Java string keeps
// its managed text.
using Android.Runtime;

namespace Java.Lang
{
    public interface ICharSequence : IJavaObject
    {
        int Length();

        char CharAt(int index);
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string value;

        public String(string value)
        {
            this.value = value ?? string.Empty;
        }

        public int Length()
        {
            return value.Length;
        }

        public char CharAt(int index)
        {
            // An index out of range throws .NET's IndexOutOfRangeException here, not Java's
            // StringIndexOutOfBoundsException.
            return value[index];
        }

        public override string ToString()
        {
            return value;
        }

        public override bool Equals(object obj)
        {
            return obj is String && ((String)obj).value == value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }
    }
}
