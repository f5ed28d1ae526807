/*
 * Contract with one method that opens the given IMApplication.
 */
using Mirolor.XCore.IM;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    public interface IOnImApplicationClickListener
    {
        void OpenApplication(IMApplication imApp);
    }
}
