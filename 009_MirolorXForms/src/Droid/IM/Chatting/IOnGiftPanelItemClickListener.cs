/*
 * Listener called with the IMApplication of a clicked gift panel item.
 */
using Mirolor.XCore.IM;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    public interface IOnGiftPanelItemClickListener
    {
        void OnGiftClick(IMApplication imApp);
    }
}
