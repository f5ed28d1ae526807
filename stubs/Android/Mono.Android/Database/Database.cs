// Stand-in for the Android host: a cursor over query rows, and the observer an adapter tells of
// data changes.
namespace Android.Database
{
    public interface ICursor : Android.Runtime.IJavaObject
    {
        int Count { get; }

        bool MoveToNext();

        bool MoveToFirst();

        int GetColumnIndex(string columnName);

        string GetString(int columnIndex);

        long GetLong(int columnIndex);

        int GetInt(int columnIndex);

        void Close();
    }

    public abstract class DataSetObserver : Java.Lang.Object
    {
        public virtual void OnChanged()
        {
        }

        public virtual void OnInvalidated()
        {
        }
    }
}
