namespace PostOp.Shared.Services
{
    /// <summary>
    /// A local store the app keeps data in between runs; IDBService is the one the apps register.
    /// </summary>
    public interface ICacheService
    {
    }
}
