/*
 * Extends the cache service contract with disposal and with reading, saving and deleting a user
 * token.
 */
using System;
using PostOp.Shared.Models;
using Mirolor.XCore.Services;

namespace PostOp.Shared.Services
{
    public interface IDBService : ICacheService, IDisposable
    {
        UserTokenTable GetUserToken();
        void DeleteUserToken();
        void SetUserToken(UserTokenTable user);
    }
}
