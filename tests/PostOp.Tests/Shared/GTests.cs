/*
 * Tests the doctor's e-card setup, e-card preview and personal-info title against Fake proxies
 * instead of a server. Each service's answers are scripted by method name in Answers, and every
 * call is read back from Calls. The constructor installs a fresh container per test with the real
 * messaging and context services, and Tap runs a command and then polls for a result. The checks
 * turn on which values reach UpdateECardAsync and PushAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using AutoMapper;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels;
using PostOp.Shared.ViewModels.Doctors;
using Xunit;
using Fake = PostOp.Tests.Shared.BTests.Fake;

namespace PostOp.Tests.Shared
{
    using Doctor = PostOp.Shared.Models.Doctor;

    /// <summary>
    /// The doctor's profile: the first e-card after registering, the e-card preview and the title
    /// saved from the personal info page.
    /// </summary>
    public class GTests
    {
        readonly Fake doctors, workLog, dialog, navigation;

        /// <summary>
        /// Creates a proxy for T, registers it as T's instance and returns it as Fake so its calls
        /// can be read.
        /// </summary>
        static Fake Register<T>() where T : class
        {
            var proxy = DispatchProxy.Create<T, Fake>();
            ObjectContainer.RegisterInstance<T>(proxy);
            return (Fake)(object)proxy;
        }

        public GTests()
        {
            // A new container per test instance, with new fakes, keeps registrations and recorded
            // calls apart between tests.
            ObjectContainer.SetContainer(new PostOp.Core.XLabsContainer());
            ObjectContainer.Register<IMessagingService, Mirolor.XForms.Services.MessagingService>(LifeStyle.Singleton);
            Register<IDeviceService>();
            ObjectContainer.Register<IContextService, ContextService>(LifeStyle.Singleton);
            doctors = Register<IDoctorBaseService>();
            workLog = Register<IDoctorWorkLogService>();
            dialog = Register<IDialogService>();
            navigation = Register<INavigationService>();
            // Lets AutoMapper map a Doctor onto a Doctor; the static Mapper is shared by all
            // tests.
            Mapper.CreateMap<Doctor, Doctor>();
        }

        /// <summary>
        /// Waits 1.1 seconds, executes the command, then polls up to 300 times 50 ms apart. Unlike
        /// Until, it never asserts, so each test checks the result itself.
        /// </summary>
        static async Task Tap(ICommand command, Func<bool> done)
        {
            await Task.Delay(1100);
            command.Execute(null);
            for (int i = 0; i < 300 && !done(); i++)
                await Task.Delay(50);
        }

        /// <summary>
        /// Evaluated again on each enumeration, so a later check also sees toasts added since the
        /// last one.
        /// </summary>
        IEnumerable<string> Toasts
        {
            get { return dialog.Calls.Where(c => c.Name == "Toast").Select(c => (string)c.Args[0]); }
        }

        [Fact]
        public async Task TheFirstECardIsSavedOnlyWhenCompleteWithTheTitlesCodeAndThenEntersTheApp()
        {
            ObjectContainer.Resolve<IContextService>().CurrentUser = new Doctor { Id = 5, Name = "王医生" };
            // The fake answers the current-user lookup with the same doctor.
            doctors.Answers["GetCurrentUserAsync"] = a => new Doctor { Id = 5, Name = "王医生" };
            var vm = new ECardViewModel();
            vm.Init();
            vm.TitleData = new DictItem { Code = "02", Name = "副主任医师", Value = "副主任医师" };

            // With a title but no hospital, the only toast asks for a hospital and nothing is
            // saved.
            await Tap(vm.CompleteCommand, () => Toasts.Any());
            Assert.Equal(new[] { "请选择医院" }, Toasts);
            Assert.DoesNotContain(doctors.Calls, c => c.Name == "UpdateECardAsync");

            vm.Doctor.HospitalId = 3;
            vm.Doctor.DepartmentCode = "0101";
            await Tap(vm.CompleteCommand, () => navigation.Calls.Any());
            // The doctor to save is UpdateECardAsync's second argument; its Title holds the chosen
            // title's code, not its name.
            var saved = (Doctor)doctors.Calls.Single(c => c.Name == "UpdateECardAsync").Args[1];
            Assert.Equal("02", saved.Title);
            // After saving, the app goes to the main page, with RootViewModel as PushToMain's type
            // argument.
            Assert.Equal(new[] { typeof(RootViewModel) }, navigation.Calls.Single(c => c.Name == "PushToMain").Types);
        }

        [Fact]
        public async Task ThePreviewChartsTheCasesAndTheEditGetsACopyOfTheClinicTimes()
        {
            doctors.Answers["GetECardAsync"] = a => new DoctorCard { UserName = "王医生" };
            // Clinic times 1 and 4, which the edit page must receive as a copy.
            doctors.Answers["GetClinicTimeAsync"] = a => new List<int> { 1, 4 };
            workLog.Answers["GetWorkLogStatisticDisease"] = a => new List<OperationItem> { new OperationItem { Name = "胆囊结石", Count = 2 } };
            workLog.Answers["GetWorkLogStatisticOperation"] = a => new List<OperationItem> { new OperationItem { Name = "胆囊切除术", Count = 3 } };
            var vm = new ECardPreviewViewModel();
            var told = false;
            vm.LoadComplete = () => told = true;
            vm.Init(new Doctor { Id = 5 });

            // LoadAsync calls LoadComplete when done; disease counts feed the pie chart and
            // operation counts feed the bar chart, as doubles.
            await vm.LoadAsync();
            Assert.True(told);
            Assert.Equal(("胆囊结石", 2.0), (vm.PieChartDataList.Single().TextChart, vm.PieChartDataList.Single().Value));
            Assert.Equal(("胆囊切除术", 3.0), (vm.BarChartDataList.Single().TextChart, vm.BarChartDataList.Single().Value));

            await Tap(vm.EditCommand, () => navigation.Calls.Any());
            var push = navigation.Calls.Single(c => c.Name == "PushAsync");
            Assert.Equal(typeof(MyEcardEditViewModel), push.Types[0]);
            // The clinic times are PushAsync's third argument. They are equal in content to
            // MenZData but a different list, so changing one leaves the other as it was.
            var times = (List<int>)push.Args[2];
            Assert.Equal(new[] { 1, 4 }, times);
            Assert.NotSame(vm.MenZData, times);
        }

        [Fact]
        public async Task ThePersonalInfoSavesTheTitleByItsCode()
        {
            ObjectContainer.Resolve<IContextService>().CurrentUser = new Doctor { Id = 5 };
            doctors.Answers["GetCurrentUserAsync"] = a => new Doctor { Id = 5 };
            var vm = new PostOp.Shared.ViewModels.Doctors.PersonalInfoViewModel();
            vm.Init(new Doctor { Id = 5, Title = "01", TitleName = "主任医师" });
            // The picked title replaces the loaded 01, and the save must carry its code 03.
            vm.TitleData = new DictItem { Code = "03", Name = "主治医师", Value = "主治医师" };

            await Tap(vm.SaveOrUpdateCommand, () => navigation.Calls.Any());
            Assert.Equal("03", ((Doctor)doctors.Calls.Single(c => c.Name == "UpdateECardAsync").Args[1]).Title);
        }
    }
}
