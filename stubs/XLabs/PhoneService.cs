// Stand-in for XLabs.Platform (not served): the device's phone dialer. There is no telephone here,
// so a dialled number is written to the console.
using System;

namespace XLabs.Platform.Services
{
    public interface IPhoneService
    {
        void DialNumber(string number);
    }

    public class PhoneService : IPhoneService
    {
        public void DialNumber(string number)
        {
            Console.WriteLine("[phone] dial " + number);
        }
    }
}
