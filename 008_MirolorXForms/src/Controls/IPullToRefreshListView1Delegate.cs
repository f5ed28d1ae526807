/*
 * Declares one callback, Scrolled, that an implementer receives with a single double argument.
 */
namespace Mirolor.XForms.Controls
{
    public interface IPullToRefreshListView1Delegate
    {
        void Scrolled(double e);
    }
}
