/*
 * Declares two parameterless callbacks, OnAnimationStarted and OnAnimationStopped, that an
 * implementer must provide.
 */
namespace Mirolor.XForms.Controls
{
    public interface ICircleDelegate
    {
        void OnAnimationStarted();

        void OnAnimationStopped();

    }
}
