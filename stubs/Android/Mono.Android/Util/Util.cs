// Stand-in for the Android host: android.util. Log writes to the console (level/tag: message) and
// returns the number of characters written, as Android's does; a LruCache keeps the most recently
// used values up to its size.
using System;
using System.Collections.Generic;

namespace Android.Util
{
    public static class Log
    {
        static int Write(string level, string tag, string msg)
        {
            var line = level + "/" + tag + ": " + msg;
            Console.WriteLine(line);
            return line.Length;
        }

        public static int Verbose(string tag, string msg) { return Write("V", tag, msg); }
        public static int Debug(string tag, string msg) { return Write("D", tag, msg); }
        public static int Info(string tag, string msg) { return Write("I", tag, msg); }
        public static int Warn(string tag, string msg) { return Write("W", tag, msg); }
        public static int Error(string tag, string msg) { return Write("E", tag, msg); }
        public static int Debug(string tag, string format, params object[] args) { return Write("D", tag, string.Format(format, args)); }
        public static int Info(string tag, string format, params object[] args) { return Write("I", tag, string.Format(format, args)); }
        public static int Error(string tag, string format, params object[] args) { return Write("E", tag, string.Format(format, args)); }
    }

    public interface IAttributeSet : Android.Runtime.IJavaObject
    {
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
        Pt = 3,
        In = 4,
        Mm = 5,
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; }

        public float ScaledDensity { get; set; }

        public int DensityDpi { get; set; }

        public int WidthPixels { get; set; }

        public int HeightPixels { get; set; }

        public float Xdpi { get; set; }

        public float Ydpi { get; set; }
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip: return value * metrics.Density;
                case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
                // Pt, In and Mm come back unchanged here; Android scales them by Xdpi, divided by
                // 72 for points and by 25.4 for millimetres.
                default: return value;
            }
        }
    }

    public class LruCache : Java.Lang.Object
    {
        readonly int maxSize;
        readonly LinkedList<KeyValuePair<Java.Lang.Object, Java.Lang.Object>> order = new LinkedList<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>();
        readonly Dictionary<Java.Lang.Object, LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>> nodes = new Dictionary<Java.Lang.Object, LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>>();
        int size;

        /// <summary>
        /// Any maxSize is accepted here; Android throws for zero or less.
        /// </summary>
        public LruCache(int maxSize)
        {
            this.maxSize = maxSize;
        }

        protected virtual int SizeOf(Java.Lang.Object key, Java.Lang.Object value)
        {
            return 1;
        }

        public Java.Lang.Object Get(Java.Lang.Object key)
        {
            lock (nodes)
            {
                LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>> node;
                // A null key gives null here; Android throws for a null key, and in Put for a null
                // key or value.
                if (key == null || !nodes.TryGetValue(key, out node)) return null;
                order.Remove(node);
                order.AddFirst(node);
                return node.Value.Value;
            }
        }

        public Java.Lang.Object Put(Java.Lang.Object key, Java.Lang.Object value)
        {
            lock (nodes)
            {
                Java.Lang.Object previous = null;
                LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>> node;
                if (nodes.TryGetValue(key, out node))
                {
                    previous = node.Value.Value;
                    size -= SizeOf(key, previous);
                    order.Remove(node);
                }
                node = order.AddFirst(new KeyValuePair<Java.Lang.Object, Java.Lang.Object>(key, value));
                nodes[key] = node;
                size += SizeOf(key, value);
                while (size > maxSize && order.Last != null)
                {
                    var last = order.Last;
                    order.RemoveLast();
                    nodes.Remove(last.Value.Key);
                    size -= SizeOf(last.Value.Key, last.Value.Value);
                }
                return previous;
            }
        }

        public void EvictAll()
        {
            lock (nodes)
            {
                order.Clear();
                nodes.Clear();
                size = 0;
            }
        }

        public int Size()
        {
            return size;
        }
    }
}
