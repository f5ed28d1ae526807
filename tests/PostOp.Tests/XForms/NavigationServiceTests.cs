/*
 * Exercises NavigationService on a Xamarin.Forms app started against an Android context, with a
 * local object container and page-to-view-model registrations. A push initialises the view model
 * with any argument and binds it to its registered page. PushToMain replaces Application.MainPage
 * and wraps it in a navigation page when passed true. Pages change through work posted to the main
 * thread, so tests await Settle before reading the navigation stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mirolor.XCore;
using Mirolor.XCore.IM;
using Mirolor.XCore.Routes;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using Mirolor.XForms;
using Xamarin.Forms;
using Xunit;

namespace PostOp.Tests.XForms
{
    public class NavigationServiceTests
    {
        /// <summary>
        /// Minimal container: each service type maps to a factory, and a later registration of the
        /// same type overwrites the earlier one.
        /// </summary>
        class Container : IObjectContainer
        {
            readonly Dictionary<Type, Func<object>> factories = new Dictionary<Type, Func<object>>();

            public void Register<TService, TImplementation>(LifeStyle lifeStyle) where TService : class where TImplementation : class, TService
            {
                // The Lazy creates the singleton on first resolve and hands back that same object
                // afterwards; transient registrations create a new one on every resolve.
                var single = new Lazy<object>(() => Activator.CreateInstance<TImplementation>());
                factories[typeof(TService)] = () => lifeStyle == LifeStyle.Singleton ? single.Value : Activator.CreateInstance<TImplementation>();
            }

            public void RegisterInstance<TService>(TService instance) where TService : class
            {
                factories[typeof(TService)] = () => instance;
            }

            public object Resolve(Type type)
            {
                Func<object> factory;
                // Types never registered resolve to null rather than throwing.
                return factories.TryGetValue(type, out factory) ? factory() : null;
            }
        }

        /// <summary>
        /// Logs each lifecycle call, with the argument appended for Init&lt;TArg&gt;, so tests can
        /// check which calls arrived and in what order.
        /// </summary>
        class Vm : BaseViewModel
        {
            public List<string> Calls = new List<string>();

            public override void Init() { Calls.Add("Init"); }

            public override void Init<TArg>(TArg arg) { Calls.Add("Init " + arg); }

            public override void OnPoped() { Calls.Add("OnPoped"); }
        }

        class RootVm : Vm { }
        class ListVm : Vm { }
        class DetailVm : Vm { }
        class OtherVm : Vm { }
        /// <summary>
        /// SpecialListVm derives from ListVm, so PopToAsync passing over it shows the match is on
        /// the exact type.
        /// </summary>
        class SpecialListVm : ListVm { }

        /// <summary>
        /// Logs the one or two values a route passes in, in order.
        /// </summary>
        class RouteVm : RoutableBaseViewModel
        {
            public object[] Args;

            public override void Init<TArg>(TArg arg) { Args = new object[] { arg }; }

            public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2) { Args = new object[] { arg1, arg2 }; }
        }

        class RootPage : ContentPage { }
        class ListPage : ContentPage { }
        class DetailPage : ContentPage { }

        readonly NavigationService navigation;

        public NavigationServiceTests()
        {
            Forms.Init(new Android.Content.Context(), null);
            ObjectContainer.SetContainer(new Container());
            ViewFactory.Register<RootPage, RootVm>();
            ViewFactory.Register<ListPage, ListVm>();
            // Several view models share one page type; the pushed view model, not the page,
            // decides the binding.
            ViewFactory.Register<ListPage, SpecialListVm>();
            ViewFactory.Register<DetailPage, DetailVm>();
            ViewFactory.Register<DetailPage, OtherVm>();
            ViewFactory.Register<DetailPage, RouteVm>();
            // Wait blocks until the main looper has run this, so Application.Current exists before
            // the service is built.
            OnMain(() => new Application { MainPage = new ContentPage() }).Wait();
            navigation = new NavigationService();
        }

        /// <summary>
        /// Runs the action on the main looper after everything posted before it.
        /// </summary>
        static Task OnMain(Action action)
        {
            // Carries the action's completion or exception back to the awaiting test.
            var done = new TaskCompletionSource<bool>();
            Device.BeginInvokeOnMainThread(() =>
            {
                try { action(); done.SetResult(true); }
                catch (Exception ex) { done.SetException(ex); }
            });
            return done.Task;
        }

        static async Task Settle()
        {
            // The second empty action lets work that was posted while the first pass ran also
            // finish.
            await OnMain(() => { });
            await OnMain(() => { });
        }

        IReadOnlyList<Page> Stack
        {
            // Valid only after PushToMain with true, when MainPage is a navigation page.
            get { return ((NavigationPage)Application.Current.MainPage).Navigation.NavigationStack; }
        }

        [Fact]
        public async Task PushToMainReplacesTheMainPageAndPushesGivePagesBoundToTheirInitialisedViewModels()
        {
            var shared = new DetailVm();
            // With this instance registered, pushing DetailVm binds this exact object, and it is
            // initialised once.
            ObjectContainer.RegisterInstance(shared);

            navigation.PushToMain<RootVm>(true);
            await Settle();
            var main = Assert.IsAssignableFrom<Mirolor.XForms.Controls.ExtNavigationPage>(Application.Current.MainPage);
            Assert.Equal(new[] { "Init" }, Assert.IsType<RootVm>(main.RootPage.BindingContext).Calls);

            // The string goes through Init<TArg>, which logs it as "Init ward 3".
            await navigation.PushAsync<ListVm, string>("ward 3");
            await navigation.PushAsync<DetailVm>();
            await navigation.PushAsync<OtherVm>();
            await Settle();

            Assert.Equal(new[] { typeof(RootPage), typeof(ListPage), typeof(DetailPage), typeof(DetailPage) }, Stack.Select(p => p.GetType()));
            Assert.Equal(new[] { "Init ward 3" }, Assert.IsType<ListVm>(Stack[1].BindingContext).Calls);
            Assert.Same(shared, Stack[2].BindingContext);
            Assert.Equal(new[] { "Init" }, shared.Calls);
            Assert.IsType<OtherVm>(Stack[3].BindingContext);

            var oldRoot = (Vm)main.RootPage.BindingContext;
            // Without true, the page itself becomes MainPage, and the replaced root's view model
            // is told it was popped.
            navigation.PushToMain<ListVm>();
            await Settle();
            Assert.IsType<ListPage>(Application.Current.MainPage);
            Assert.Equal(new[] { "Init", "OnPoped" }, oldRoot.Calls);
            Assert.Equal(new[] { "Init" }, ((Vm)Application.Current.MainPage.BindingContext).Calls);
        }

        [Fact]
        public async Task PopToAsyncReturnsToTheFirstPageOfExactlyThatViewModelTypeAndTellsThePagesAbove()
        {
            navigation.PushToMain<RootVm>(true);
            await Settle();
            await navigation.PushAsync<ListVm>();
            await navigation.PushAsync<DetailVm>();
            await navigation.PushAsync<SpecialListVm>();
            await navigation.PushAsync<OtherVm>();
            await Settle();
            // The view models at positions 2 to 4: DetailVm, SpecialListVm and OtherVm.
            var above = Stack.Skip(2).Select(p => (Vm)p.BindingContext).ToList();
            var list = (Vm)Stack[1].BindingContext;

            // Returns to position 1, the first page whose view model is exactly ListVm, not the
            // SpecialListVm above it. Every page popped off tells its view model; the target page
            // is not told.
            await navigation.PopToAsync<ListVm>();
            await Settle();

            Assert.Equal(new[] { typeof(RootVm), typeof(ListVm) }, Stack.Select(p => p.BindingContext.GetType()));
            Assert.All(above, vm => Assert.Equal("OnPoped", vm.Calls.Last()));
            Assert.DoesNotContain("OnPoped", list.Calls);

            // When the target is already on top, nothing is popped.
            await navigation.PopToAsync<ListVm>();
            await Settle();
            Assert.Equal(2, Stack.Count);
        }

        [Fact]
        public async Task RouteAsyncOpensTheMappedViewModelWithTypedValuesFromTheRouteOrTheParameters()
        {
            // The template types taskId as long and case as object.
            RouteConfig.AddMap("TestTask/{taskId:long}/{case:object}", typeof(RouteVm));
            navigation.PushToMain<RootVm>(true);
            await Settle();
            var @case = new object();

            // taskId 12 comes from the path as a long, and case comes from the dictionary.
            await navigation.RouteAsync(IMApplicationType.C1, "TestTask/12", new Dictionary<string, object> { { "case", @case } });
            // An int 7 from the parameters arrives as 7L, and the missing case arrives as null.
            await navigation.RouteAsync(IMApplicationType.C1, "TestTask", new Dictionary<string, object> { { "taskId", 7 } });
            await Settle();

            Assert.Equal(new object[] { 12L, @case }, ((RouteVm)Stack[1].BindingContext).Args);
            Assert.Equal(new object[] { 7L, null }, ((RouteVm)Stack[2].BindingContext).Args);
            // A route with no mapping throws InvalidOperationException.
            await Assert.ThrowsAsync<InvalidOperationException>(() => navigation.RouteAsync(IMApplicationType.Direction, "NoSuchRoute", null));
        }
    }
}
