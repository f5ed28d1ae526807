// Stand-in for Xamarin.Mobile's Xamarin.Contacts: the device's address book, queried with LINQ.
// The device here is the host stand-in: its contacts are the ones the host adds (Add); permission
// is granted unless the host refuses it.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Xamarin.Contacts
{
    public class Phone
    {
        public string Number { get; set; }

        public string Label { get; set; }
    }

    public class Contact
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public IEnumerable<Phone> Phones { get; set; } = new List<Phone>();
    }

    public class AddressBook : IQueryable<Contact>
    {
        static readonly List<Contact> contacts = new List<Contact>();

        public AddressBook(Android.Content.Context context)
        {
        }

        /// <summary>
        /// Whether the user grants access to the contacts (the host's answer).
        /// </summary>
        public static bool PermissionGranted { get; set; } = true;

        public static void Add(Contact contact)
        {
            lock (contacts) contacts.Add(contact);
        }

        public static void Clear()
        {
            lock (contacts) contacts.Clear();
        }

        public Task<bool> RequestPermission()
        {
            return Task.FromResult(PermissionGranted);
        }

        IQueryable<Contact> Query
        {
            get
            {
                lock (contacts) return contacts.ToList().AsQueryable();
            }
        }

        public System.Type ElementType
        {
            get { return typeof(Contact); }
        }

        public Expression Expression
        {
            get { return Query.Expression; }
        }

        public IQueryProvider Provider
        {
            get { return Query.Provider; }
        }

        public IEnumerator<Contact> GetEnumerator()
        {
            return Query.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
