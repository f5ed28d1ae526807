using System;
using System.Linq;
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels;
using PostOp.Shared.ViewModels.Patients;
using Xunit;
using static PostOp.Tests.Jobs.AppHost;

namespace PostOp.Tests.Jobs
{
    /// <summary>
    /// The patient app's jobs (P1-P15), each from the app's start on the host stand-in against the
    /// server replacement, driven through the view models of the pages on screen.
    /// </summary>
    public class PatientJobTests : IDisposable
    {
        static int mobiles;

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// Starts the app and registers a new patient from the boot page, with the code the server
        /// sent; the personal details follow.
        /// </summary>
        static string Register()
        {
            Start("patient");
            Tap(Screen<BootViewModel>().GotoRegisterCommand);
            var register = Screen<RegisterViewModel>();
            var mobile = "139" + (10000000 + ++mobiles);
            OnMain(() => register.Mobile = mobile);
            Tap(register.GetCodeCommand);
            register.RandCode = Until(() => Store.SmsCodes.Where(c => c.Key.EndsWith(mobile)).Select(c => c.Value).FirstOrDefault());
            OnMain(() => { register.UserName = "张三"; register.Password = "secret1"; });
            Tap(register.RegisterCommand);
            return mobile;
        }

        /// <summary>
        /// A registered patient with the personal details filled in, on the health tab.
        /// </summary>
        static HealthViewModel SignUp()
        {
            Register();
            var personal = Screen<CompletePersonalViewModel>();
            OnMain(() => personal.Sex = personal.Sexs.First(s => s.Type == SexType.Female));
            Tap(personal.FinishCommand);
            return Screen<HealthViewModel>();
        }

        [Fact]
        public void P1_SignedOutStartShowsBootThenLogin()
        {
            Start("patient");
            Tap(Screen<BootViewModel>().LoginCommand);
            Assert.NotNull(Screen<LoginViewModel>());
        }

        [Fact]
        public void P2_RegisterThenSignInAgain()
        {
            var mobile = Register();
            Assert.NotNull(Screen<CompletePersonalViewModel>());
            Start("patient", false);
            Tap(Screen<BootViewModel>().LoginCommand);
            var login = Screen<LoginViewModel>();
            OnMain(() => { login.Mobile = mobile; login.Password = "secret1"; });
            Tap(login.LoginCommand);
            Assert.NotNull(Screen<HealthViewModel>());
        }

        [Fact]
        public void P3_PersonalDetailsAreSaved()
        {
            SignUp();
            Assert.Equal(SexType.Female, Store.Accounts.Single(a => a.Kind == UserType.Patient).Profile.Sex);
        }
    }
}
