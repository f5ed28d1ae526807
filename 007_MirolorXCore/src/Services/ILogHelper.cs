/*
 * Declares five logging methods, each taking a message and an optional tag that defaults to null,
 * and returning an int.
 */
namespace Mirolor.XCore.Services
{
    public interface ILogHelper
    {
        int v(string msg, string tag = null);
        int d(string msg, string tag = null);
        int i(string msg, string tag = null);
        int w(string msg, string tag = null);
        int e(string msg, string tag = null);
    }
}
