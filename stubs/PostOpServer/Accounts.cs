// Part of the PostOpServer stand-in: the account rules (verification codes, register, login,
// logout, passwords, profile updates) shared by the /services/secu, /services/dr/base and
// /services/pt/base endpoint groups.
using System;
using System.Linq;
using PostOp.Shared.Models;

namespace PostOpServer
{
    public static class Accounts
    {
        static readonly Random random = new Random();

        public const string RegisterPurpose = "register";
        public const string ResetPurpose = "reset";

        static string CodeKey(string purpose, UserType kind, string mobile)
        {
            return purpose + ":" + kind + ":" + mobile;
        }

        /// <summary>
        /// Makes a verification code for the mobile and writes it to the console instead of
        /// sending an SMS. Registering needs a new mobile, resetting a known one.
        /// </summary>
        public static string SendCode(Store store, string purpose, UserType kind, string mobile)
        {
            mobile = (mobile ?? string.Empty).Trim();
            if (mobile.Length != 11 || !mobile.All(char.IsDigit))
                throw Http.Fail("请输入正确的手机号");
            var account = store.FindAccount(kind, mobile);
            if (purpose == RegisterPurpose && account != null)
                throw Http.Fail("该手机号已注册");
            if (purpose == ResetPurpose && account == null)
                throw Http.Fail("该手机号未注册");
            string code;
            lock (random)
                code = random.Next(100000, 1000000).ToString();
            lock (store.Sync)
                store.SmsCodes[CodeKey(purpose, kind, mobile)] = code;
            Http.Log("SMS to " + mobile + " (" + purpose + ", " + kind + "): verification code " + code);
            return "验证码已发送";
        }

        static void CheckCode(Store store, string purpose, UserType kind, string mobile, string code)
        {
            string expected;
            lock (store.Sync)
                store.SmsCodes.TryGetValue(CodeKey(purpose, kind, mobile), out expected);
            if (expected == null || expected != (code ?? string.Empty).Trim())
                throw Http.Fail("验证码错误");
            lock (store.Sync)
                store.SmsCodes.Remove(CodeKey(purpose, kind, mobile));
        }

        /// <summary>
        /// Stores a new account with its password and binds it to the session. The code is checked
        /// when the call sends one (randCode null: a call without a code).
        /// </summary>
        public static Account Register(Store store, Session session, UserType kind, string mobile, string password, string userName, string randCode)
        {
            mobile = (mobile ?? string.Empty).Trim();
            if (mobile.Length == 0)
                throw Http.Fail("请输入手机号");
            if (string.IsNullOrEmpty(password))
                throw Http.Fail("请输入密码");
            if (string.IsNullOrWhiteSpace(userName))
                throw Http.Fail("请输入姓名");
            if (randCode != null)
                CheckCode(store, RegisterPurpose, kind, mobile, randCode);
            Account account;
            lock (store.Sync)
            {
                if (store.Accounts.Any(a => a.Kind == kind && a.Mobile == mobile))
                    throw Http.Fail("该手机号已注册");
                var id = store.NextId();
                User profile = kind == UserType.Doctor
                    ? (User)new Doctor { StartDate = DateTime.Today }
                    : new Patient();
                profile.Id = id;
                profile.Mobile = mobile;
                profile.Name = userName.Trim();
                profile.Sex = SexType.Unkonwn;
                profile.NotJoinTeam = true;
                account = new Account { Id = id, Kind = kind, Mobile = mobile, Password = password, Profile = profile };
                store.Accounts.Add(account);
                // Cases a doctor made for this mobile before the patient registered become the
                // patient's.
                if (kind == UserType.Patient)
                    foreach (var c in store.Cases.Where(c => !c.Case.PatientId.HasValue && c.Case.PatientMobile == mobile))
                        c.Case.PatientId = id;
            }
            Bind(store, session, account);
            Http.Log("registered " + kind + " " + mobile + " (id " + account.Id + ")");
            return account;
        }

        public static Account Login(Store store, Session session, UserType kind, string mobile, string password)
        {
            mobile = (mobile ?? string.Empty).Trim();
            var account = store.FindAccount(kind, mobile);
            if (account == null)
                throw Http.Fail("该手机号未注册");
            if (account.Password != password)
                throw Http.Fail("密码错误");
            Bind(store, session, account);
            if (account.Patient != null)
                account.Patient.IsDefaultPwd = account.InitialPassword != null && password == account.InitialPassword;
            if (account.Patient != null)
                InitialPasswords.JoinInvited(store, account);
            return account;
        }

        /// <summary>
        /// Binds the account to the session; other tokens of the account are told (tokenstatus 5)
        /// that it logged in elsewhere.
        /// </summary>
        static void Bind(Store store, Session session, Account account)
        {
            lock (store.Sync)
            {
                foreach (var other in store.Sessions.Where(s => s != session && s.AccountId == account.Id))
                    other.LoggedInElsewhere = true;
                session.AccountId = account.Id;
                session.LoggedInElsewhere = false;
            }
        }

        public static void Logout(Store store, Session session)
        {
            lock (store.Sync)
                session.AccountId = null;
        }

        public static void ChangePassword(Store store, Account account, string oldPassword, string newPassword)
        {
            if (account.Password != oldPassword)
                throw Http.Fail("原密码错误");
            if (string.IsNullOrEmpty(newPassword))
                throw Http.Fail("请输入新密码");
            lock (store.Sync)
                account.Password = newPassword;
        }

        public static void ResetPassword(Store store, UserType kind, string mobile, string newPassword, string randCode)
        {
            mobile = (mobile ?? string.Empty).Trim();
            var account = store.FindAccount(kind, mobile);
            if (account == null)
                throw Http.Fail("该手机号未注册");
            if (string.IsNullOrEmpty(newPassword))
                throw Http.Fail("请输入新密码");
            CheckCode(store, ResetPurpose, kind, mobile, randCode);
            lock (store.Sync)
                account.Password = newPassword;
        }

        /// <summary>Copies the editable fields of a sent user onto the account's profile.</summary>
        public static void UpdateProfile(Store store, Account account, User sent)
        {
            if (sent == null)
                throw Http.Fail("请求内容为空");
            lock (store.Sync)
            {
                var p = account.Profile;
                if (!string.IsNullOrWhiteSpace(sent.Name))
                    p.Name = sent.Name;
                p.Sex = sent.Sex;
                if (sent.Birthday.HasValue)
                    p.Birthday = sent.Birthday;
                if (sent.Email != null)
                    p.Email = sent.Email;
                if (sent.Photo != null)
                    p.Photo = sent.Photo;
                if (sent.Region != null)
                {
                    p.Region = sent.Region;
                    var region = store.Reference.FindRegion(sent.Region);
                    p.RegionFullName = region != null ? region.FullName : sent.RegionFullName;
                }
                if (sent.Address != null)
                    p.Address = sent.Address;
                var sentPatient = sent as Patient;
                if (account.Patient != null && sentPatient != null)
                {
                    var pt = account.Patient;
                    pt.EmergencyContact1 = sentPatient.EmergencyContact1 ?? pt.EmergencyContact1;
                    pt.EmergencyMobile1 = sentPatient.EmergencyMobile1 ?? pt.EmergencyMobile1;
                    pt.EmergencyContact2 = sentPatient.EmergencyContact2 ?? pt.EmergencyContact2;
                    pt.EmergencyMobile2 = sentPatient.EmergencyMobile2 ?? pt.EmergencyMobile2;
                }
                var sentDoctor = sent as Doctor;
                if (account.Doctor != null && sentDoctor != null)
                    UpdateDoctor(store, account.Doctor, sentDoctor);
            }
        }

        static void UpdateDoctor(Store store, Doctor d, Doctor sent)
        {
            if (!string.IsNullOrEmpty(sent.Title))
            {
                var title = store.Reference.FindTitle(sent.Title);
                d.Title = sent.Title;
                d.TitleName = title != null ? title.Name : sent.TitleName;
            }
            if (sent.HospitalId != 0)
            {
                var hospital = store.Hospitals.FirstOrDefault(h => h.Id == sent.HospitalId);
                if (hospital == null)
                    throw Http.Fail("医院不存在");
                d.HospitalId = hospital.Id;
                d.HospitalName = hospital.Name;
            }
            if (!string.IsNullOrEmpty(sent.DepartmentCode))
            {
                var department = store.Reference.FindDepartment(sent.DepartmentCode);
                if (department == null)
                    throw Http.Fail("科室不存在");
                d.DepartmentCode = department.Code;
                d.DepartmentName = department.Title;
            }
            if (sent.Genius != null)
                d.Genius = sent.Genius;
            if (sent.StartDate.HasValue)
                d.StartDate = sent.StartDate;
        }
    }
}
