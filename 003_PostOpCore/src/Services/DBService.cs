using System.Linq;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using SQLite.Net;
using SQLite.Net.Interop;
using XLabs.Serialization;

namespace PostOp.Core.Services
{
    /// <summary>
    /// The app's local database (PostOp.db): it keeps the one user token between runs. The token
    /// is a plain row, so the serializer the apps hand in is not needed for it.
    /// </summary>
    public class DBService : SQLiteConnection, IDBService
    {
        public DBService(ISQLitePlatform platform, SQLiteConnectionString connectionString, IJsonSerializer serializer)
            : base(platform, connectionString.DatabasePath, connectionString.StoreDateTimeAsTicks)
        {
            CreateTable<UserTokenTable>();
        }

        public UserTokenTable GetUserToken()
        {
            return Table<UserTokenTable>().FirstOrDefault();
        }

        public void DeleteUserToken()
        {
            DeleteAll<UserTokenTable>();
        }

        /// <summary>
        /// Replaces the stored token, so there is never more than one.
        /// </summary>
        public void SetUserToken(UserTokenTable user)
        {
            RunInTransaction(() =>
            {
                DeleteAll<UserTokenTable>();
                Insert(user);
            });
        }
    }
}
