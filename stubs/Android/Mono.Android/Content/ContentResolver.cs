// Stand-in for the Android host: the content resolver. The one provider here is the media store's
// image table, read from the pictures (.jpg, .jpeg, .png) under the external storage folder: a
// row per file with its path (_data), mime_type and date_modified.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Database;

namespace Android.Content
{
    public class ContentResolver : Java.Lang.Object
    {
        /// <summary>
        /// Projection and selection are ignored in this stub: every row has all three columns, and
        /// selectionArgs is only matched against the mime type. A sortOrder that starts with
        /// date_modified, even "date_modified DESC", sorts oldest first, while Android applies the
        /// order as written.
        /// </summary>
        public ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            if (uri == null || uri.ToString() != Android.Provider.MediaStore.Images.Media.ExternalContentUri.ToString())
                return new ListCursor(new string[0], new List<object[]>());

            var root = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
            var rows = Directory.EnumerateFiles(root, "*", SearchOption.AllDirectories)
                .Select(path => new { path, mime = MimeOf(path), modified = new DateTimeOffset(File.GetLastWriteTimeUtc(path)).ToUnixTimeSeconds() })
                .Where(r => r.mime != null)
                .Where(r => selectionArgs == null || selectionArgs.Length == 0 || selectionArgs.Contains(r.mime))
                .ToList();
            if (sortOrder != null && sortOrder.StartsWith("date_modified"))
                rows = rows.OrderBy(r => r.modified).ToList();
            var columns = new[] { "_data", "mime_type", "date_modified" };
            return new ListCursor(columns, rows.Select(r => new object[] { r.path, r.mime, r.modified }).ToList());
        }

        static string MimeOf(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                    return "image/jpeg";
                case ".png":
                    return "image/png";
                default:
                    return null;
            }
        }

        class ListCursor : Java.Lang.Object, ICursor
        {
            readonly string[] columns;
            readonly List<object[]> rows;
            int position = -1;

            public ListCursor(string[] columns, List<object[]> rows)
            {
                this.columns = columns;
                this.rows = rows;
            }

            public int Count
            {
                get { return rows.Count; }
            }

            public bool MoveToNext()
            {
                if (position >= rows.Count) return false;
                position++;
                return position < rows.Count;
            }

            public bool MoveToFirst()
            {
                position = 0;
                return rows.Count > 0;
            }

            public int GetColumnIndex(string columnName)
            {
                return Array.IndexOf(columns, columnName);
            }

            public string GetString(int columnIndex)
            {
                var value = rows[position][columnIndex];
                return value == null ? null : value.ToString();
            }

            public long GetLong(int columnIndex)
            {
                return Convert.ToInt64(rows[position][columnIndex]);
            }

            public int GetInt(int columnIndex)
            {
                return Convert.ToInt32(rows[position][columnIndex]);
            }

            public void Close()
            {
            }
        }
    }
}
