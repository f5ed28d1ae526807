/*
 * Listener with one parameterless callback, run when voice playback completes.
 */
namespace Mirolor.XForms.Droid.IM.Chatting
{
   public interface IOnVoicePlayCompletionListener
    {
        void OnVoicePlayCompletion();
    }
}
