// Stand-in for the Android host: android.graphics points, rectangles and the transform matrix.
using System;

namespace Android.Graphics
{
    /// <summary>
    /// Points and rectangles are plain mutable fields, and Width and Height are right minus left,
    /// so an inverted rect gives a negative size. Matrix holds only the six affine terms, with none
    /// of the perspective row of Android's 3×3 matrix, and the Post calls apply their step after
    /// the existing transform.
    /// </summary>
    public class Point : Java.Lang.Object
    {
        public int X;
        public int Y;

        public Point()
        {
        }

        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }
    }

    public class PointF : Java.Lang.Object
    {
        public float X;
        public float Y;

        public PointF(float x, float y)
        {
            X = x;
            Y = y;
        }
    }

    public class Rect : Java.Lang.Object
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public Rect()
        {
        }

        public Rect(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Width()
        {
            return Right - Left;
        }

        public int Height()
        {
            return Bottom - Top;
        }

        public void Set(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public bool Contains(int x, int y)
        {
            return x >= Left && x < Right && y >= Top && y < Bottom;
        }
    }

    public class RectF : Java.Lang.Object
    {
        public float Left;
        public float Top;
        public float Right;
        public float Bottom;

        public RectF()
        {
        }

        public RectF(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public float Width()
        {
            return Right - Left;
        }

        public float Height()
        {
            return Bottom - Top;
        }

        public void Set(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
    }

    /// <summary>
    /// A 2D affine transform (scale, rotate, translate), applied to points as Android's is.
    /// </summary>
    public class Matrix : Java.Lang.Object
    {
        internal float A = 1, B, C, D = 1, Tx, Ty;

        public void Reset()
        {
            A = 1; B = 0; C = 0; D = 1; Tx = 0; Ty = 0;
        }

        public void SetRotate(float degrees, float px, float py)
        {
            var r = degrees * Math.PI / 180;
            var cos = (float)Math.Cos(r);
            var sin = (float)Math.Sin(r);
            A = cos; B = -sin; C = sin; D = cos;
            Tx = px - cos * px + sin * py;
            Ty = py - sin * px - cos * py;
        }

        public void SetRotate(float degrees)
        {
            SetRotate(degrees, 0, 0);
        }

        public void SetScale(float sx, float sy)
        {
            A = sx; B = 0; C = 0; D = sy; Tx = 0; Ty = 0;
        }

        public bool PostScale(float sx, float sy)
        {
            A *= sx; B *= sx; Tx *= sx;
            C *= sy; D *= sy; Ty *= sy;
            return true;
        }

        public bool PostRotate(float degrees)
        {
            var m = new Matrix();
            m.SetRotate(degrees);
            Concat(m);
            return true;
        }

        public bool PostTranslate(float dx, float dy)
        {
            Tx += dx;
            Ty += dy;
            return true;
        }

        void Concat(Matrix m)
        {
            var a = m.A * A + m.B * C;
            var b = m.A * B + m.B * D;
            var c = m.C * A + m.D * C;
            var d = m.C * B + m.D * D;
            var tx = m.A * Tx + m.B * Ty + m.Tx;
            var ty = m.C * Tx + m.D * Ty + m.Ty;
            A = a; B = b; C = c; D = d; Tx = tx; Ty = ty;
        }

        internal void Map(float x, float y, out float mx, out float my)
        {
            mx = A * x + B * y + Tx;
            my = C * x + D * y + Ty;
        }

        internal bool Invert(out Matrix inverse)
        {
            inverse = new Matrix();
            var det = A * D - B * C;
            if (Math.Abs(det) < 1e-9) return false;
            inverse.A = D / det; inverse.B = -B / det; inverse.C = -C / det; inverse.D = A / det;
            inverse.Tx = -(inverse.A * Tx + inverse.B * Ty);
            inverse.Ty = -(inverse.C * Tx + inverse.D * Ty);
            return true;
        }
    }
}
