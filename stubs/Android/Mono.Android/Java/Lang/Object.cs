// Stand-in for the Android host: Java.Lang.Object, the managed peer of a Java object. There is no
// Java VM here: a peer's handle stays IntPtr.Zero and the peer of a zero handle is null. As in
// Xamarin.Android, a string or a number converts to a Java object and back (the value is kept).
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject, IDisposable
    {
        IntPtr handle;

        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            this.handle = handle;
        }

        public IntPtr Handle
        {
            get { return handle; }
        }

        protected virtual IntPtr ThresholdClass
        {
            get { return IntPtr.Zero; }
        }

        protected virtual Type ThresholdType
        {
            get { return GetType(); }
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return null;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            handle = IntPtr.Zero;
        }

        public static implicit operator Object(string value)
        {
            return value == null ? null : new String(value);
        }

        public static implicit operator Object(int value)
        {
            return new Boxed<int>(value);
        }

        public static implicit operator Object(long value)
        {
            return new Boxed<long>(value);
        }

        public static implicit operator Object(bool value)
        {
            return new Boxed<bool>(value);
        }

        public static implicit operator Object(double value)
        {
            return new Boxed<double>(value);
        }

        public static explicit operator string(Object value)
        {
            return value == null ? null : value.ToString();
        }

        public static explicit operator int(Object value)
        {
            return ((Boxed<int>)value).Value;
        }

        public static explicit operator long(Object value)
        {
            return ((Boxed<long>)value).Value;
        }

        public static explicit operator bool(Object value)
        {
            return ((Boxed<bool>)value).Value;
        }

        public static explicit operator double(Object value)
        {
            return ((Boxed<double>)value).Value;
        }
    }

    /// <summary>
    /// A number or bool handed where a Java object is expected (java.lang.Integer and friends).
    /// </summary>
    sealed class Boxed<T> : Object
    {
        public Boxed(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override bool Equals(object obj)
        {
            var other = obj as Boxed<T>;
            return other != null && Equals(other.Value, Value);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
    }
}
