// Stand-in for XLabs.Platform (not served): the app holder that keeps the platform's app context
// (on Android the main activity).
namespace XLabs.Platform.Mvvm
{
    public interface IXFormsApp
    {
        bool IsInitialized { get; }
    }

    public interface IXFormsApp<TApp> : IXFormsApp
    {
        TApp AppContext { get; set; }
    }
}
