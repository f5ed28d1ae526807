// Stand-in for the Android host: android.view.ContextMenu, the menu a long press on a view opens
// (only named by the chatting rows, which add no items).
namespace Android.Views
{
    public interface IContextMenu : Android.Runtime.IJavaObject
    {
    }
}
