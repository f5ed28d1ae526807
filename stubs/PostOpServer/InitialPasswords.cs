// Part of the PostOpServer stand-in (see Program.cs): a patient whom a doctor invites before they
// registered gets an account with an initial password, sent by SMS (written to the console). A
// sign-in with that password marks the patient (defaultPwd), and the app asks for a new one;
// signing in takes up the invitations.
using System;
using System.Linq;
using PostOp.Shared.Models;

namespace PostOpServer
{
    public partial class Account
    {
        /// <summary>The password the account was given on invitation; null when the patient chose it.</summary>
        public string InitialPassword;
    }

    public static class InitialPasswords
    {
        static readonly Random random = new Random();

        /// <summary>The new account of the invited mobile; null when the mobile is no mobile number.</summary>
        public static Account CreateInvited(Store store, string mobile, string name)
        {
            mobile = (mobile ?? string.Empty).Trim();
            if (mobile.Length != 11 || !mobile.All(char.IsDigit))
                return null;
            string password;
            lock (random)
                password = random.Next(100000, 1000000).ToString();
            var account = Accounts.Register(store, new Session(), UserType.Patient, mobile, password,
                string.IsNullOrWhiteSpace(name) ? mobile : name, null);
            lock (store.Sync)
                account.InitialPassword = password;
            Http.Log("SMS to " + mobile + ": your account is ready, initial password " + password);
            return account;
        }

        /// <summary>
        /// Signing in takes up the patient's invitations (the step the SMS leads to): each
        /// inviting team's case becomes the patient's, and its doctor is told.
        /// </summary>
        public static void JoinInvited(Store store, Account patient)
        {
            lock (store.Sync)
                foreach (var record in store.Cases.Where(c => c.Case.Status == TeamPatientStatus.Invited && (c.Case.PatientId == patient.Id || c.Case.PatientMobile == patient.Mobile)))
                {
                    record.Case.PatientId = patient.Id;
                    record.Case.Status = TeamPatientStatus.Joined;
                    store.ExtraOf(record.Case.Id).StatusTime = DateTime.Now;
                    store.AddNotice(record.CreatorId, "团队邀请", patient.Name + "接受了您的邀请", patient.Name);
                }
        }
    }
}
