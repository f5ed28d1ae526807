/*
 * Asks for contacts permission, then returns one (display name, phone number) pair per phone
 * number, with contacts ordered by last name. Contacts without phones are skipped, and a refused
 * permission gives an empty list.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Contacts;
using System.Collections.Generic;
using Android.App;
using Mirolor.XCore.Services;
using System.Linq.Expressions;
using System.Linq;

namespace Mirolor.XForms.Droid.Services
{
    public class AddressBookService : IAddressBookService
    {
        public AddressBookService()
        {
        }

        public async Task<List<Tuple<string, string>>> GetAddressBook()
        {
            var book = new Xamarin.Contacts.AddressBook(Application.Context);

            if (await book.RequestPermission())
            {
                var type = typeof(Contact);
                var paramter = Expression.Parameter(type, "c");
                var aarry = new List<Tuple<string, string>>();
                // The key selector c => c.LastName is built as an expression tree from the
                // property getter, so OrderBy receives an Expression rather than a delegate.
                foreach (var contact in book.OrderBy(Expression.Lambda<Func<Contact, string>>(Expression.Property(paramter, type.GetMethod("get_LastName")), paramter)))
                {
                    if (contact.Phones != null && contact.Phones.Count() > 0)
                    {
                        foreach (var tel in contact.Phones)
                        {
                            aarry.Add(new Tuple<string, string>(contact.DisplayName, tel.Number));
                        }
                    }
                }
                return aarry;
            }
            return new List<Tuple<string, string>>();
        }
    }
}
