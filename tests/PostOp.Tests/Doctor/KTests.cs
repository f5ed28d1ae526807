/*
 * Drives the work-log view models against the real web clients and CoreTestServer. The covered
 * paths are adding and editing a handling record, the background upload of its local photos,
 * picking its case, and the photo selection that starts one. The upload queue LocalPhotoItems and
 * the case-select mode are static on WorklogAddingViewModel. So Dispose stops the upload and
 * empties the queue after every test. Dialog and navigation calls go to separate Recorder proxies,
 * so each can be checked on its own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels;
using PostOp.Tests.Core;
using Xunit;
using Recorder = PostOp.Tests.Shared.DTests.Recorder;

namespace PostOp.Tests.Doctor
{
    /// <summary>
    /// The doctor's work log (handling record) with its photos and case, and the photo selection
    /// that starts one, against the real web clients and a recorded server.
    /// </summary>
    public class KTests : IDisposable
    {
        Recorder dialog;
        Recorder navigation;

        public KTests()
        {
            // The stored token marks the user as a doctor (UserType 0).
            CoreTestServer.UseContainer(new UserTokenTable { Token = "doctor-token", AppVersion = "3.0", UserType = 0 });
            var d = DispatchProxy.Create<IDialogService, Recorder>();
            var n = DispatchProxy.Create<INavigationService, Recorder>();
            ObjectContainer.RegisterInstance(d);
            ObjectContainer.RegisterInstance(n);
            ObjectContainer.Register<PostOp.Shared.IDoctorFollowupService, PostOp.Core.DoctorFollowupService>(LifeStyle.Singleton);
            ObjectContainer.Register<IDoctorBaseService, PostOp.Core.Services.DoctorBaseService>(LifeStyle.Singleton);
            ObjectContainer.Register<IFileSystem, Mirolor.XPlatforms.Droid.IO.FileSystemAndroid>(LifeStyle.Singleton);
            // DispatchProxy.Create returns the interface type, so each proxy is cast through
            // object back to the Recorder it really is.
            dialog = (Recorder)(object)d;
            navigation = (Recorder)(object)n;
            lock (CoreTestServer.Requests)
                CoreTestServer.Requests.Clear();
        }

        /// <summary>
        /// xUnit calls this after each test; it keeps the static upload and queue from carrying
        /// into the next test.
        /// </summary>
        public void Dispose()
        {
            WorklogAddingViewModel.StopUpload();
            WorklogAddingViewModel.LocalPhotoItems.Clear();
        }

        static void Serve(Func<CoreTestServer.Received, string> reply)
        {
            CoreTestServer.Handler = r => new CoreTestServer.Reply { Body = reply(r) };
        }

        /// <summary>
        /// Polls every 50 ms, up to seconds × 20 times, then asserts so that a timeout fails the
        /// test.
        /// </summary>
        static async Task Until(Func<bool> done, int seconds = 15)
        {
            for (int i = 0; i < seconds * 20 && !done(); i++)
                await Task.Delay(50);
            Assert.True(done());
        }

        static List<CoreTestServer.Received> Sent(string method, string path)
        {
            lock (CoreTestServer.Requests)
                return CoreTestServer.Requests.Where(r => r.Method == method && r.Path.EndsWith(path)).ToList();
        }

        static string Query(CoreTestServer.Received r)
        {
            return Uri.UnescapeDataString(r.Query);
        }

        /// <summary>
        /// Returns the first argument of the latest Toast, reading under the lock because calls may
        /// arrive from background tasks.
        /// </summary>
        string Toast()
        {
            lock (dialog.Calls)
                return dialog.Calls.Last(c => c.Name == "Toast").Args[0] as string;
        }

        [Fact]
        public async Task AWorkLogNeedsItsCaseAndATextOrPhotoAndQueuesItsPhotosUnderTheNewRecord()
        {
            Serve(r => "{\"id\":77}");
            var fromPhotos = new WorklogAddingViewModel();
            // A log started from photos has no case yet, so saving asks for a patient first.
            fromPhotos.Init(new List<string> { "/photos/a.jpg" });
            fromPhotos.SaveCommand.Execute(null);
            Assert.Equal("请选择患者", Toast());

            var empty = new WorklogAddingViewModel();
            empty.Init(new Case { Id = 5, TeamId = 2 });
            // A case with no text and no photo is refused with a toast, and no POST is sent.
            empty.SaveCommand.Execute(null);
            Assert.Equal("请填写记录内容或添加照片", Toast());
            Assert.Empty(Sent("POST", "/handling"));

            var log = new WorklogAddingViewModel();
            log.Init(new Case { Id = 5, TeamId = 2 });
            log.Tags.Add(new Tag { Id = 3 });
            // The local photo is not sent with the record. It is queued under the new record's id,
            // taken from the reply.
            log.PhotoItems.Add(new PhotoItem { Url = "/photos/b.jpg", IsLocal = true });
            log.SaveCommand.Execute(null);
            await Until(() => navigation.Has("PopAsync"));

            var query = Query(Sent("POST", "/services/v2/dr/fup/handling").Single());
            // Worked example: the tag 3 is sent, attachmentIds is empty because the one photo is
            // local, and the comment is empty.
            Assert.Contains("caseId=5&tagIds=3&attachmentIds=&recordComment=&", query);
            Assert.Equal(77, WorklogAddingViewModel.LocalPhotoItems.Single(p => p.Url == "/photos/b.jpg").ParentId);
        }

        [Fact]
        public async Task ARoutedRecordIsReadFirstAndKeepsTheSavedPhotosLeftInIt()
        {
            // A GET returns record 40 with attachments 8 and 9; any other method returns id 40.
            Serve(r => r.Method == "GET"
                ? "{\"id\":40,\"recordComment\":\"拆线\",\"reportDate\":\"2024-03-08\",\"isPatientVisible\":true,\"tags\":[{\"tagId\":3}],"
                  + "\"attachments\":[{\"id\":8,\"url\":\"files/8.jpg\"},{\"id\":9,\"url\":\"files/9.jpg\"}]}"
                : "{\"id\":40}");
            var edit = new WorklogAddingViewModel();
            // Route takes the record id and the case, and the record is read only when the view
            // appears.
            edit.Route(40L, new Case { Id = 5 });
            edit.OnViewAppearing();
            await Until(() => edit.PhotoItems.Count == 2);

            Assert.Equal(("拆线", new DateTime(2024, 3, 8), true, 3L), (edit.Comment, edit.ReportDate, edit.IsPatientVisible, edit.Tags.Single().Id));
            // Removing the first photo (id 8) leaves only 9 for the PUT. The report date is sent
            // as yyyy-MM-dd.
            edit.PhotoItems.RemoveAt(0);
            edit.SaveCommand.Execute(null);
            await Until(() => navigation.Has("PopAsync"));

            Assert.Contains("recordId=40&tagIds=3&attachmentIds=9&recordComment=拆线&reportDate=2024-03-08&isPatientVisible=True", Query(Sent("PUT", "/handling").Single()));
        }

        [Fact]
        public async Task TheUploadJoinsThePhotosToThoseOfTheRecordAndKeepsThemWaitingWhenItFails()
        {
            var fail = true;
            // The upload path fails with 400 while fail is true and then returns attachment 12.
            // Every other request returns record 40 with attachment 8.
            CoreTestServer.Handler = r => r.Path.EndsWith("/dr/base/upload")
                ? new CoreTestServer.Reply { Status = fail ? 400 : 200, Body = fail ? "上传失败" : "[{\"id\":12,\"url\":\"files/12.jpg\"}]" }
                : new CoreTestServer.Reply { Body = "{\"id\":40,\"attachments\":[{\"id\":8,\"url\":\"files/8.jpg\"}]}" };
            // Creates a real file on disk to stand behind the queued photo's Url.
            var photo = Path.GetTempFileName();
            WorklogAddingViewModel.LocalPhotoItems.Add(new PhotoItem { Url = photo, IsLocal = true, ParentId = 40 });

            WorklogAddingViewModel.StartUpload();
            await Until(() => Sent("POST", "/dr/base/upload").Count > 0);
            // After a failed upload, the photo stays queued and the record's attachments are not
            // changed.
            await Task.Delay(200);
            Assert.Single(WorklogAddingViewModel.LocalPhotoItems);
            Assert.Empty(Sent("PUT", "/handling/attachment"));

            fail = false;
            // The upload tries again by itself. Once it succeeds, the record's attachment 8 and
            // the new 12 are PUT together, and the queue empties.
            await Until(() => WorklogAddingViewModel.LocalPhotoItems.Count == 0, 10);
            Assert.Contains("recordId=40&attachmentIds=8,12", Query(Sent("PUT", "/handling/attachment").Single()));
            File.Delete(photo);
        }

        [Fact]
        public async Task APatientTappedWhileAWorkLogWaitsForItsCaseBecomesThatCase()
        {
            Serve(r => "");
            var log = new WorklogAddingViewModel();
            log.Init(new List<string> { "/photos/c.jpg" });
            // OnPushed here and OnPoped at the end keep the log active while the chooser runs.
            log.OnPushed();

            // Choosing a case pushes the patient management page, which shows a select-mode title.
            log.SelectCaseCommand.Execute(null);
            await Until(() => navigation.Has("PushAsync"));
            Assert.Equal(typeof(PatientManagementViewModel), navigation.Calls.Single(c => c.Name == "PushAsync").Types[0]);
            var chooser = new PatientManagementViewModel();
            Assert.Equal("关联患者", chooser.Title);

            // Tapping a case in the chooser hands it to the waiting log, pops the chooser and ends
            // the case-select mode.
            chooser.TappedCommand.Execute(new Case { Id = 5, PatientName = "张三" });
            await Until(() => log.Case != null && navigation.Has("PopAsync"));
            Assert.Equal(5, log.Case.Id);
            Assert.False(WorklogAddingViewModel.IsCaseSelectMode);
            log.OnPoped();
        }

        [Fact]
        public void ThePictureSelectionStartsAWorkLogWithTheChosenPhotosOnly()
        {
            List<string> sent = null;
            var listener = new object();
            var messaging = ObjectContainer.Resolve<IMessagingService>();
            messaging.Subscribe<NavigationMessage, List<string>>(listener, NavigationMessage.WorklogAdding, (s, paths) => sent = paths);

            // Saving with no pictures selected shows a toast and sends no message.
            new PictureSelectViewModel().SaveCommand.Execute(null);
            Assert.Equal("没有选中的图片，请重新选择", Toast());
            Assert.Null(sent);

            var select = new PictureSelectViewModel();
            foreach (var name in new[] { "a", "b", "c" })
                select.PictureList.Add(new PhotoItem { Url = "/photos/" + name + ".jpg", IsSelected = name != "b" });
            select.SaveCommand.Execute(null);
            messaging.Unsubscribe<NavigationMessage, List<string>>(listener, NavigationMessage.WorklogAdding);

            Assert.Equal(new[] { "/photos/a.jpg", "/photos/c.jpg" }, sent);
        }
    }
}
