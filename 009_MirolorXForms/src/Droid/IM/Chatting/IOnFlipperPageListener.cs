/*
 * Listener that receives the start and final indexes when a flipper changes page.
 */
namespace Mirolor.XForms.Droid.IM.Chatting
{
    public interface IOnFlipperPageListener
    {
        void onFlipperPage(int startIndex, int finalIndex);
    }
}
