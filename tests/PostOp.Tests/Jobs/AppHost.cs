using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using PostOp.Core.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Environment = System.Environment;

namespace PostOp.Tests.Jobs
{
    /// <summary>
    /// Starts an app ("patient" or "doctor") as stubs/AndroidHost does, its launcher activity on the
    /// host stand-in, as a new process would (the once-per-process flags and caches cleared, an
    /// empty working folder for its database), against the server replacement run in-process on a
    /// free loopback port.
    /// </summary>
    static class AppHost
    {
        public static WebApplication Server;
        public static PostOpServer.Store Store;
        static string listener;
        static string folder;
        static string appFolder;

        /// <summary>
        /// Starts the app (again: in the last app's folder, as a new run of the same install). The
        /// server starts with the first app and runs on: an app left behind by an earlier test may
        /// still call it with its own session. The start's ad holds the app five seconds: only a
        /// test of the start (ad) waits for its end, the others close it once it shows.
        /// </summary>
        public static void Start(string app, bool again = false, bool ad = false)
        {
            Stop();
            if (Server == null)
            {
                Server = PostOpServer.Program.Start(0);
                Store = Server.Services.GetRequiredService<PostOpServer.Store>();
            }
            listener = Environment.GetEnvironmentVariable("POSTOP_SERVER");
            folder = Directory.GetCurrentDirectory();
            PointAt(PostOpServer.Program.Address(Server));
            Directory.SetCurrentDirectory(again ? appFolder : appFolder = Directory.CreateTempSubdirectory("postop-app").FullName);
            var assembly = Assembly.Load(app == "doctor" ? "PostOp.Doctor" : "PostOp.Patient");
            foreach (var field in assembly.GetTypes().Where(t => typeof(Activity).IsAssignableFrom(t))
                .Select(t => t.GetField("isRegisterService", BindingFlags.Static | BindingFlags.NonPublic)).Where(f => f != null))
                field.SetValue(null, false);
            typeof(PostOp.Shared.ViewModels.RootViewModel).GetField("adShown", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
            typeof(WebService).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            foreach (var type in new[] { typeof(WebService), typeof(BaseWebService) })
                ((System.Collections.IDictionary)type.GetField("requestTime", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
            lock (Dialogs.Open) Dialogs.Open.Clear();
            OnMain(EndViewModels);
            var launcher = assembly.GetTypes().First(t => typeof(Activity).IsAssignableFrom(t)
                && t.GetCustomAttribute<ActivityAttribute>() is ActivityAttribute a && a.MainLauncher);
            Android.App.Application.Context.StartActivity(new Intent(Android.App.Application.Context, launcher));
            if (ad)
                return;
            Ad(app + "1.html");
            Tap(((PostOp.Shared.ViewModels.RootViewModel)Current.BindingContext).CloseAdPageCommand);
        }

        /// <summary>
        /// Takes the app off screen and points the services back at the other tests' listener.
        /// </summary>
        public static void Stop()
        {
            if (folder == null)
                return;
            OnMain(() =>
            {
                Leave(0);
                PostOp.Shared.ViewModels.RootViewModel.Current?.UnregisterMessages();
                Xamarin.Forms.Application.Current = null;
                EndViewModels();
            });
            // Requests still on their way (the services hold a repeated one back up to 2.3 s)
            // reach the job server, not the other tests' listener.
            Thread.Sleep(3000);
            PointAt(listener);
            Directory.SetCurrentDirectory(folder);
            folder = null;
        }

        /// <summary>
        /// The view models of the stacked pages from the index up are told they were popped (as
        /// the navigation service does when the main page is swapped), so they drop their
        /// subscriptions to the messages that all apps in the process share (Stop also drops the
        /// root's account messages).
        /// </summary>
        static void Leave(int from)
        {
            var stack = Xamarin.Forms.Application.Current?.MainPage?.Navigation.NavigationStack;
            foreach (var page in (stack ?? new List<Page>()).Skip(from).Reverse())
                (page.BindingContext as Mirolor.XCore.Mvvm.BaseViewModel)?.OnPoped();
        }

        /// <summary>
        /// The messages of view models still alive (an app's tabs, which are never popped, or
        /// another test's) end with their process: they would answer a later app's messages with
        /// requests of their own, with their session (the server's "token unknown" sends the
        /// later app to the login page) or queued before its own on the services' request guard.
        /// </summary>
        static void EndViewModels()
        {
            var center = MessagingCenter.Instance;
            var subscriptions = (System.Collections.IDictionary)center.GetType().GetField("_subscriptions", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(center);
            foreach (System.Collections.IList list in subscriptions.Values)
                for (var i = list.Count - 1; i >= 0; i--)
                    if (((WeakReference)((System.Runtime.CompilerServices.ITuple)list[i])[0]).Target is Mirolor.XCore.Mvvm.BaseViewModel)
                        list.RemoveAt(i);
        }

        /// <summary>
        /// POSTOP_SERVER, and the address the services read from it once per process.
        /// </summary>
        static void PointAt(string address)
        {
            Environment.SetEnvironmentVariable("POSTOP_SERVER", address);
            foreach (var name in new[] { "baseUrl", "baseHttpsUrl" })
                typeof(BaseWebService).GetField(name, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, address);
        }

        [ThreadStatic]
        static bool onMain;

        /// <summary>
        /// Runs the function on the main thread (at once when already there) and gives its value.
        /// </summary>
        public static T OnMain<T>(Func<T> func)
        {
            if (onMain)
                return func();
            var result = new TaskCompletionSource<T>();
            new Handler(Looper.MainLooper).Post(() =>
            {
                onMain = true;
                try { result.SetResult(func()); }
                catch (Exception e) { result.SetException(e); }
                finally { onMain = false; }
            });
            Assert.True(result.Task.Wait(30000), "the main thread did not answer");
            return result.Task.Result;
        }

        public static void OnMain(Action action)
        {
            OnMain(() => { action(); return 0; });
        }

        /// <summary>
        /// Waits (up to fifteen seconds) until the value read on the main thread is there.
        /// </summary>
        public static T Until<T>(Func<T> read) where T : class
        {
            T value = null;
            for (int i = 0; i < 300 && value == null; i++)
            {
                value = OnMain(() => { try { return read(); } catch (Exception) { return null; } });
                if (value == null)
                    Thread.Sleep(50);
            }
            Assert.NotNull(value);
            return value;
        }

        /// <summary>
        /// The page on screen, as the host shows it: the top modal, the navigation's top page, the
        /// current tab.
        /// </summary>
        public static Page Current
        {
            get { return OnMain(() => Top(Xamarin.Forms.Application.Current?.MainPage)); }
        }

        static Page Top(Page page)
        {
            if (page == null)
                return null;
            if (page.Navigation.ModalStack.Count > 0)
                return Top(page.Navigation.ModalStack.Last());
            if (page is NavigationPage navigation)
                return Top(navigation.CurrentPage);
            if (page is MultiPage<Page> tabs)
                return Top(tabs.CurrentPage);
            return page;
        }

        /// <summary>
        /// Waits for the page on screen to be bound to a T, and gives the T.
        /// </summary>
        public static T Screen<T>() where T : class
        {
            for (int i = 0; i < 200; i++)
            {
                var context = OnMain(() => Top(Xamarin.Forms.Application.Current?.MainPage)?.BindingContext);
                if (context is T)
                    return (T)context;
                Thread.Sleep(50);
            }
            throw new Xunit.Sdk.XunitException("on screen: " + OnMain(() => Top(Xamarin.Forms.Application.Current?.MainPage)?.BindingContext)
                + "; dialog: " + OnMain(() => Dialogs.Open.LastOrDefault()?.Message) + ", not " + typeof(T).Name);
        }

        /// <summary>
        /// Goes back to the main page and picks its tab at the index, as a tap on it.
        /// </summary>
        public static void Tab(int index)
        {
            OnMain(() =>
            {
                Leave(1);
                Xamarin.Forms.Application.Current.MainPage.Navigation.PopToRootAsync();
            });
            OnMain(() =>
            {
                var page = Xamarin.Forms.Application.Current.MainPage;
                var tabs = (MultiPage<Page>)(page is NavigationPage navigation ? navigation.RootPage : page);
                tabs.CurrentPage = tabs.Children[index];
            });
        }

        /// <summary>
        /// Waits for the root page to show the start's ad, its page at the server's address.
        /// </summary>
        public static void Ad(string page)
        {
            Until(() => Current.FindByName<XLabs.Forms.Controls.HybridWebView>("hybridWebView")?.Uri?.ToString() == PostOpServer.Program.Address(Server) + "/ads/" + page ? page : null);
        }

        /// <summary>
        /// Runs a command as a tap on the main thread.
        /// </summary>
        public static void Tap(System.Windows.Input.ICommand command, object parameter = null)
        {
            OnMain(() => command.Execute(parameter));
        }

        /// <summary>
        /// Another patient in the team (an account with a joined case), as the server keeps them.
        /// </summary>
        public static PostOpServer.Account PatientIn(long teamId, string mobile)
        {
            var patient = PostOpServer.Accounts.Register(Store, new PostOpServer.Session(), PostOp.Shared.Models.UserType.Patient, mobile, "secret1", "赵小满", null);
            lock (Store.Sync)
                Store.Cases.Add(new PostOpServer.CaseRecord { Case = new PostOp.Shared.Models.Case { Id = Store.NextId(), TeamId = teamId, PatientId = patient.Id, Status = PostOp.Shared.Models.TeamPatientStatus.Joined } });
            return patient;
        }

        /// <summary>
        /// The IM service stand-in of the server replacement held this text for the account.
        /// </summary>
        public static bool Held(long accountId, string text)
        {
            lock (Store.Sync)
                return Store.IMInbox.TryGetValue("voip" + accountId, out var held) && held.Any(m => (string)m["Text"] == text);
        }

        /// <summary>
        /// Answers the dialog that opens with the button of that text (a prompt with the text typed).
        /// </summary>
        public static void Answer(string button, string text = null)
        {
            var dialog = Until(() => Dialogs.Open.LastOrDefault());
            dialog.Text = text ?? dialog.Text;
            dialog.Answer(dialog.Buttons.ToList().IndexOf(button));
        }
    }
}
