// Stand-in for SQLite.Net-PCL (not served): the attributes, connection string, platform object and
// connection that the code names, handing the storing to sqlite-net-pcl.
using System;
using System.Linq;
using System.Reflection;
using SQLite.Net.Interop;

namespace SQLite.Net.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute
    {
    }

    public class MaxLengthAttribute : SQLite.MaxLengthAttribute
    {
        public MaxLengthAttribute(int length) : base(length)
        {
        }
    }

    public class IgnoreAttribute : SQLite.IgnoreAttribute
    {
    }
}

namespace SQLite.Net.Interop
{
    public interface ISQLitePlatform
    {
    }
}

namespace SQLite.Net.Platform.XamarinAndroid
{
    public class SQLitePlatformAndroid : ISQLitePlatform
    {
    }
}

namespace SQLite.Net
{
    public class SQLiteConnectionString
    {
        public SQLiteConnectionString(string databasePath, bool storeDateTimeAsTicks)
        {
            DatabasePath = databasePath;
            StoreDateTimeAsTicks = storeDateTimeAsTicks;
        }

        public string DatabasePath { get; private set; }
        public bool StoreDateTimeAsTicks { get; private set; }
    }

    public class SQLiteConnection : SQLite.SQLiteConnection
    {
        public SQLiteConnection(ISQLitePlatform platform, string databasePath, bool storeDateTimeAsTicks = true)
            : base(databasePath, storeDateTimeAsTicks)
        {
        }

        /// <summary>
        /// sqlite-net knows the key only by its own attribute type, so a property named Id that is
        /// marked [PrimaryKey] (and [AutoIncrement]) is handed on as its implicit key.
        /// </summary>
        public CreateTableResult CreateTable<T>()
        {
            var key = typeof(T).GetProperties().FirstOrDefault(p => p.GetCustomAttribute<Attributes.PrimaryKeyAttribute>() != null);
            var flags = CreateFlags.None;
            if (key != null && key.Name == "Id")
            {
                flags = CreateFlags.ImplicitPK;
                if (key.GetCustomAttribute<Attributes.AutoIncrementAttribute>() != null)
                {
                    flags |= CreateFlags.AutoIncPK;
                }
            }
            return base.CreateTable<T>(flags);
        }
    }
}
