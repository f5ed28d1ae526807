/*
 * Listener that receives the width and height measure specs from measuring.
 */
namespace Mirolor.XForms.Droid.IM.Chatting
{
    public interface IOnCCPFlipperMeasureListener
    {
        void OnCCPFlipperMeasure(int widthMeasureSpec, int heightMeasureSpec);
    }
}
