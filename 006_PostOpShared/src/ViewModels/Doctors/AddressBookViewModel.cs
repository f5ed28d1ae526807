/*
 * Shows the phone's contacts as name and number pairs. The list is fetched once, on the first
 * appearance. When the user taps a contact, the new-member page opens with the Team received at
 * Init and that contact. If the service returns no contacts, a toast says the address book is
 * empty.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The phone's contacts as name and number (pushed with the team from the invite page); a tap
    /// opens the new-member form filled with the contact.
    /// </summary>
    public class AddressBookViewModel : BaseViewModel
    {
        Team team;
        ObservableCollection<Tuple<string, string>> contacts = new ObservableCollection<Tuple<string, string>>();
        ICommand itemSelectedCommand;

        public AddressBookViewModel()
        {
            Title = "通讯录";
        }

        protected virtual IAddressBookService AddressBookService
        {
            // The service is resolved from the container on every access; nothing is cached here.
            get { return ObjectContainer.Resolve<IAddressBookService>(); }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // If the argument is not a Team, team is null. It is passed on to
            // CreateMemberViewModel as is.
            team = arg as Team;
        }

        public ObservableCollection<Tuple<string, string>> Contacts
        {
            get { return contacts; }
            set
            {
                if (contacts == value)
                    return;
                contacts = value;
                OnPropertyChanged("Contacts");
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            // IsFirstAppear is cleared, so returning to this page does not fetch the contacts
            // again.
            if (!IsFirstAppear)
                return;
            IsFirstAppear = false;
            // The service answers an empty list when the user refuses access to the contacts.
            Contacts = new ObservableCollection<Tuple<string, string>>(await AddressBookService.GetAddressBook());
            // The empty-list toast also covers the case where access to the contacts was refused.
            if (Contacts.Count == 0)
                DialogService.Toast("通讯录中没有联系人");
        }

        public ICommand ItemSelectedCommand
        {
            get
            {
                return itemSelectedCommand ?? (itemSelectedCommand = new Command(async t =>
                {
                    var contact = t as Tuple<string, string>;
                    // A parameter that is not a name and number pair is ignored.
                    if (contact != null)
                        await NavigationService.PushAsync<CreateMemberViewModel, Team, Tuple<string, string>>(team, contact, true);
                }, 1000));
            }
        }
    }
}
