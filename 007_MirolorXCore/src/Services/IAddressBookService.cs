/*
 * Declares an async read of the device address book as a list of string pairs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Mirolor.XCore.Services
{
    public interface IAddressBookService
    {
        Task<List<System.Tuple<string, string>>> GetAddressBook();
    }
}
