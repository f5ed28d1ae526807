/*
 * Listener with three callbacks: take a picture, select an image, select a file.
 */
namespace Mirolor.XForms.Droid.IM.Chatting
{
   public interface IOnAppPanelItemClickListener
    {
        void OnTakingPictureClick();
        void OnSelectImageClick();

        void OnSelectFileClick();
    }
}
