/*
 * Declares one call that dials the phone number given as a string.
 */
namespace Mirolor.XCore.Services
{
    public interface IPhoneService
    {
        void DialNumber(string number);
    }
}
