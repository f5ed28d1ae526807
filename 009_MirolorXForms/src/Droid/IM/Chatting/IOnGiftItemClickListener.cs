/*
 * Listener for an item click that carries its index and IMApplication.
 */
using Mirolor.XCore.IM;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    public interface IOnGiftItemClickListener
    {
        void onItemClick(int index, IMApplication imApp);
    }
}
