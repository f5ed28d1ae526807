/*
 * Drives Xamarin.Forms page navigation from view model types. Each push asks ViewFactory for the
 * page bound to a view model, initializes that view model with the caller's arguments on the
 * calling thread, then queues the platform push or pop onto the main thread. The INavigation in
 * use comes from DependencyService at construction, falls back to the current MainPage's
 * navigation when empty, and is replaced whenever PushToMain swaps the root page. PushToMain and
 * the PopTo methods call OnPoped on the view models of pages they remove by hand or replace.
 * RouteAsync resolves a route name through RouteConfig before pushing the same way. Every returned
 * task completes once the main-thread work is queued, not when the page transition ends.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Routes;
using Mirolor.XCore.IM;
using Mirolor.XForms.Views;
using Mirolor.XForms.Controls;
using System.Linq;
using Xamarin.Forms;
namespace Mirolor.XForms
{
    public class NavigationService : INavigationService, ITapLockMixin
    {
        /// <summary>
        /// Resolved from ObjectContainer on every read rather than cached, so each access reflects
        /// whatever registration the container holds at that moment.
        /// </summary>
        protected IMessagingService MessagingService
        {
            get
            {
                return ObjectContainer.Resolve<IMessagingService>();
            }
        }

        /// <summary>
        /// Navigation used by the pushes and pops. Set from DependencyService in the constructor,
        /// filled from MainPage by the Navigation property when still null, and overwritten by
        /// PushToMain after it replaces the root page.
        /// </summary>
        INavigation navigation;
        /// <summary>
        /// Shared only by the two PopToAsync overloads. It is held just while their work is posted
        /// to the main thread, so it does not span the stack changes themselves.
        /// </summary>
        object lockObj = new object();
        public NavigationService()
        {
            // If no INavigation is registered with DependencyService, the field stays null and the
            // Navigation property later takes it from Application.Current.MainPage.
            navigation = DependencyService.Get<INavigation>();
        }
         
        #region ITapLockMixin

        /// <summary>
        /// Explicit interface implementation: the tap-lock state can only be reached through an
        /// ITapLockMixin reference, and this class only stores it.
        /// </summary>
        TapLockMixinVars ITapLockMixin.TapLockMixinVars { get; set; }

        #endregion

        /// <summary>
        /// Pops back to the topmost page whose BindingContext is exactly TViewModel; a subclass
        /// does not match, because the types are compared for equality. Uses the navigation field,
        /// not the Navigation property, so the field must already hold a navigation. If no page
        /// matches, nothing is removed, but OnPoped has already run on every page scanned.
        /// </summary>
        public async Task PopToAsync<TViewModel>(bool animated = true) where TViewModel : BaseViewModel
        {
            lock (lockObj)
            {
                Device.BeginInvokeOnMainThread(async () =>
                    {
                        // The copy is used only for its count. The loop still indexes the live
                        // NavigationStack, which does not change during the scan.
                        List<Page> pages = navigation.NavigationStack.ToList();
                        Page findedPage = null;
                        // Scans from the top down and calls OnPoped on each non-matching view
                        // model until the match is found. Example: with stack [A, B, C, D] and B
                        // bound to a TViewModel, the loop visits D, then C, then stops at B.
                        for (var i = pages.Count - 1; i >= 0; i--)
                        {
                            Page page = navigation.NavigationStack[i];
                            if (page.BindingContext.GetType() == typeof(TViewModel))
                            {
                                findedPage = page;
                                break;
                            }
                            else
                            {
                                BaseViewModel vm = page.BindingContext as BaseViewModel;
                                vm.OnPoped();
                            }
                        }
                        // No page of that type is on the stack, so it is left as it is.
                        if (findedPage == null) return;
                        // The pages between the match and the top go first, so one pop brings the match back.
                        while (navigation.NavigationStack[navigation.NavigationStack.Count - 1] != findedPage && navigation.NavigationStack[navigation.NavigationStack.Count - 2] != findedPage)
                            navigation.RemovePage(navigation.NavigationStack[navigation.NavigationStack.Count - 2]);
                        // After the trim, the match is either on top, in which case nothing more
                        // happens, or directly under the top page, which one PopAsync removes.
                        // Continuing the example, C is removed, leaving [A, B, D], and the pop
                        // leaves B on top.
                        if (navigation.NavigationStack[navigation.NavigationStack.Count - 1].BindingContext != findedPage.BindingContext)
                        {
                            await navigation.PopAsync();
                        }
                    });
           }
        }

        /// <summary>
        /// Matches by view model instance rather than by type, and goes through the Navigation
        /// property. Only pages strictly between the match and the top are given OnPoped and
        /// removed; the top page leaves through PopAsync.
        /// </summary>
        public async Task PopToAsync<TViewModel>(TViewModel vm,bool animated = true) where TViewModel : BaseViewModel
        {
            lock (lockObj)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    int count = Navigation.NavigationStack.Count;
                    for (var i = count - 1; i >= 0; i--)
                    {
                        if (Navigation.NavigationStack[i].BindingContext == (object)vm)
                        {
                            // count - 2 - i is the number of pages strictly between the match and
                            // the top. Example: five pages with the match at index 1 gives 2
                            // removals, taking index 3 and then index 2, which leaves [0, 1, 4].
                            // With the match on top the value is -1 and the loop does not run.
                            for (var j = 0; j < count - 2 - i; j++)
                            {
                                // Each iteration reads index Count - 2 of the shrinking stack, so
                                // the top page stays in place while the pages beneath it are
                                // peeled off.
                                Page page = Navigation.NavigationStack[Navigation.NavigationStack.Count - 2];
                                BaseViewModel pvm = page.BindingContext as BaseViewModel;
                                if (pvm != null)
                                {
                                    pvm.OnPoped();
                                }
                                Navigation.RemovePage(page);
                            }
                            // If the match is already on top there is no pop; otherwise the single
                            // PopAsync uncovers it.
                            if (Navigation.NavigationStack[Navigation.NavigationStack.Count - 1].BindingContext == (object)vm) return;
                            await Navigation.PopAsync();
                        }
                    }
                });
           }
        }

        /// <summary>
        /// Lazy fallback: when the field is null, takes the navigation of the current MainPage and
        /// caches it in the field, so later calls reuse it until PushToMain replaces it.
        /// </summary>
        INavigation Navigation
        {
            get
            {
                if (navigation == null)
                {
                    navigation = ((VisualElement)Application.Current.MainPage).Navigation;
                }
                return navigation;
            }
        }

        /// <summary>
        /// Page creation and vm.Init run synchronously on the calling thread before anything is
        /// queued, so Init completes before the page is pushed. ViewFactory must return a Page
        /// whose BindingContext is a BaseViewModel, because Init is called on it directly.
        /// </summary>
        public  Task PushAsync<TViewModel>(bool animated = true) where TViewModel : BaseViewModel
        {
            Task task = null;
            {
                Page page = ViewFactory.CreatePage<TViewModel>() as Page;

                BaseViewModel vm = page.BindingContext as BaseViewModel;
                vm.Init();

                // NOTE: Don't use Task.Factory.StartNew because we need to work
                // with the main thread when we create our views
                task = Task.Run(() =>
                {
                    // Task.Run completes as soon as this callback is queued. Awaiting the returned
                    // task therefore does not wait for the push or its animation, and the platform
                    // PushAsync result is not awaited.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Navigation.PushAsync(page, animated);
                    });
                });
            }
            return task;
        }

        /// <summary>
        /// Same flow as the parameterless push, except that arg is handed to Init&lt;TArg&gt;
        /// before the page is shown.
        /// </summary>
        public Task PushAsync<TViewModel, TArg>(TArg arg,bool animated = true) where TViewModel : BaseViewModel
        {
            Task task = null;
            {
                Page page = ViewFactory.CreatePage<TViewModel>() as Page;

                BaseViewModel vm = page.BindingContext as BaseViewModel;
                vm.Init<TArg>(arg);

                // NOTE: Don't use Task.Factory.StartNew because we need to work
                // with the main thread when we create our views
                task = Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Navigation.PushAsync(page,animated);
                    });
                });
            }
            return task;
        }

        /// <summary>
        /// Arguments reach Init in the order given. The push is queued only after Init returns, so
        /// an exception from Init stops the push and reaches the caller synchronously rather than
        /// through the task.
        /// </summary>
        public Task PushAsync<TViewModel, TArg1,TArg2>(TArg1 arg1,TArg2 arg2,bool animated = true) where TViewModel : BaseViewModel
        {
            Task task = null;
            {
                Page page = ViewFactory.CreatePage<TViewModel>() as Page;

                BaseViewModel vm = page.BindingContext as BaseViewModel;
                vm.Init( arg1,  arg2);

                // NOTE: Don't use Task.Factory.StartNew because we need to work
                // with the main thread when we create our views
                task = Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Navigation.PushAsync(page,animated);
                    });
                });
            }
            return task;
        }

        public Task PushAsync<TViewModel, TArg1,TArg2,TArg3>(TArg1 arg1,TArg2 arg2,TArg3 arg3,bool animated = true) where TViewModel : BaseViewModel
        {
            Task task = null;
            {
                Page page = ViewFactory.CreatePage<TViewModel>() as Page;

                BaseViewModel vm = page.BindingContext as BaseViewModel;
                vm.Init(arg1, arg2, arg3);

                // NOTE: Don't use Task.Factory.StartNew because we need to work
                // with the main thread when we create our views
                task = Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Navigation.PushAsync(page,animated);
                    });
                });
            }
            return task;
        }

        public Task PushAsync<TViewModel, TArg1,TArg2,TArg3,TArg4>(TArg1 arg1,TArg2 arg2,TArg3 arg3,TArg4 arg4,bool animated = true) where TViewModel : BaseViewModel
        {
            Task task = null;
            {
                Page page = ViewFactory.CreatePage<TViewModel>() as Page;

                BaseViewModel vm = page.BindingContext as BaseViewModel;
                vm.Init( arg1,  arg2,  arg3,  arg4);

                // NOTE: Don't use Task.Factory.StartNew because we need to work
                // with the main thread when we create our views
                task = Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Navigation.PushAsync(page,animated);
                    });
                });
            }
            return task;
        }

        public Task PushAsync<TViewModel, TArg1,TArg2,TArg3,TArg4,TArg5>(TArg1 arg1,TArg2 arg2,TArg3 arg3,TArg4 arg4,TArg5 arg5,bool animated = true) where TViewModel : BaseViewModel
        {
            Task task = null;
            {
                Page page = ViewFactory.CreatePage<TViewModel>() as Page;

                BaseViewModel vm = page.BindingContext as BaseViewModel;
                vm.Init( arg1,  arg2,  arg3,  arg4, arg5);

                // NOTE: Don't use Task.Factory.StartNew because we need to work
                // with the main thread when we create our views
                task = Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Navigation.PushAsync(page,animated);
                    });
                });
            }
            return task;
        }

        /// <summary>
        /// Six-argument form: Init receives all six values, and the bool only controls whether the
        /// push is animated.
        /// </summary>
        public Task PushAsync<TViewModel,TArg1,TArg2,TArg3,TArg4,TArg5,TArg6>(TArg1 arg1,TArg2 arg2,TArg3 arg3,TArg4 arg4,TArg5 arg5,TArg6 arg6,bool animated = true) where TViewModel : BaseViewModel
        {
            Task task = null;
            {
                Page page = ViewFactory.CreatePage<TViewModel>() as Page;

                BaseViewModel vm = page.BindingContext as BaseViewModel;
                vm.Init( arg1,  arg2,  arg3,  arg4, arg5, arg6);

                // NOTE: Don't use Task.Factory.StartNew because we need to work
                // with the main thread when we create our views
                task = Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Navigation.PushAsync(page,animated);
                    });
                });
            }
            return task;
        }

        /// <summary>
        /// Pops whatever page is on top without calling OnPoped on its view model. The pop is
        /// queued to the main thread and not awaited.
        /// </summary>
        public Task PopAsync(bool animated = true)
        {
            // NOTE: Don't use Task.Factory.StartNew because we need to work
            // with the main thread when we create our views
            return Task.Run(() =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    Navigation.PopAsync(animated);
                });
            });
       }

        /// <summary>
        /// Clears everything above the root page through the platform call. Unlike PushToMain and
        /// the PopTo methods, it calls no OnPoped on the view models it discards.
        /// </summary>
        public    Task PopToRootAsync(bool animated = true)
        {
            // NOTE: Don't use Task.Factory.StartNew because we need to work
            // with the main thread when we create our views
            return Task.Run(() =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    Navigation.PopToRootAsync(animated);
                });
            });
        }

        /// <summary>
        /// Modal variant: a page deriving from BaseView gets SetHasNavgationBar(false, false)
        /// before Init, and the page goes onto the modal stack through PushModalAsync instead of
        /// the navigation stack. Other page types are pushed as created.
        /// </summary>
        public Task PushModalAsync<TViewModel>(bool animated = true) where TViewModel : BaseViewModel
        {
            Task task = null;
            {
                Page page = ViewFactory.CreatePage<TViewModel>() as Page;
                if (page is BaseView)
                {
                    ((page as BaseView)).SetHasNavgationBar(false, false);
                }
                BaseViewModel vm = page.BindingContext as BaseViewModel;
                vm.Init();

                // NOTE: Don't use Task.Factory.StartNew because we need to work
                // with the main thread when we create our views
                task = Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Navigation.PushModalAsync(page, animated);
                    });
                });
            }
            return task;
        }

        public Task PushModalAsync<TViewModel, TArg>(TArg arg,bool animated = true) where TViewModel : BaseViewModel
        {
            Task task = null;
            {
                Page page = ViewFactory.CreatePage<TViewModel>() as Page;
                if (page is BaseView)
                {
                    ((page as BaseView)).SetHasNavgationBar(false, false);
                }
                BaseViewModel vm = page.BindingContext as BaseViewModel;
                vm.Init<TArg>(arg);

                // NOTE: Don't use Task.Factory.StartNew because we need to work
                // with the main thread when we create our views
                task = Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Navigation.PushModalAsync(page,animated);
                    });
                });
            }
            return task;
        }

        /// <summary>
        /// The argument forms differ only in the Init overload they call; the BaseView adjustment
        /// and the queued modal push are the same in each.
        /// </summary>
        public Task PushModalAsync<TViewModel, TArg1,TArg2>(TArg1 arg1,TArg2 arg2,bool animated = true) where TViewModel : BaseViewModel
        {
            Task task = null;
            {
                Page page = ViewFactory.CreatePage<TViewModel>() as Page;
                if (page is BaseView)
                {
                    ((page as BaseView)).SetHasNavgationBar(false, false);
                }
                BaseViewModel vm = page.BindingContext as BaseViewModel;
                vm.Init( arg1,  arg2);

                // NOTE: Don't use Task.Factory.StartNew because we need to work
                // with the main thread when we create our views
                task = Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Navigation.PushModalAsync(page,animated);
                    });
                });
            }
            return task;
        }

        public Task PushModalAsync<TViewModel, TArg1,TArg2,TArg3>(TArg1 arg1,TArg2 arg2,TArg3 arg3,bool animated = true) where TViewModel : BaseViewModel
        {
            Task task = null;
            {
                Page page = ViewFactory.CreatePage<TViewModel>() as Page;
                if (page is BaseView)
                {
                    ((page as BaseView)).SetHasNavgationBar(false, false);
                }
                BaseViewModel vm = page.BindingContext as BaseViewModel;
                vm.Init( arg1,  arg2,  arg3);

                // NOTE: Don't use Task.Factory.StartNew because we need to work
                // with the main thread when we create our views
                task = Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Navigation.PushModalAsync(page,animated);
                    });
                });
            }
            return task;
        }

        public Task PushModalAsync<TViewModel, TArg1,TArg2,TArg3,TArg4>(TArg1 arg1,TArg2 arg2,TArg3 arg3,TArg4 arg4,bool animated = true) where TViewModel : BaseViewModel
        {
            Task task = null;
            {
                Page page = ViewFactory.CreatePage<TViewModel>() as Page;
                if (page is BaseView)
                {
                    ((page as BaseView)).SetHasNavgationBar(false, false);
                }
                BaseViewModel vm = page.BindingContext as BaseViewModel;
                vm.Init( arg1,  arg2,  arg3,  arg4);

                // NOTE: Don't use Task.Factory.StartNew because we need to work
                // with the main thread when we create our views
                task = Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Navigation.PushModalAsync(page,animated);
                    });
                });
            }
            return task;
        }

        public Task PushModalAsync<TViewModel, TArg1,TArg2,TArg3,TArg4,TArg5>(TArg1 arg1,TArg2 arg2,TArg3 arg3,TArg4 arg4,TArg5 arg5,bool animated = true) where TViewModel : BaseViewModel
        {
            Task task = null;
            {
                Page page = ViewFactory.CreatePage<TViewModel>() as Page;
                if (page is BaseView)
                {
                    ((page as BaseView)).SetHasNavgationBar(false, false);
                }
                BaseViewModel vm = page.BindingContext as BaseViewModel;
                vm.Init( arg1,  arg2,  arg3,  arg4, arg5);

                // NOTE: Don't use Task.Factory.StartNew because we need to work
                // with the main thread when we create our views
                task = Task.Run(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Navigation.PushModalAsync(page,animated);
                    });
                });
            }
            return task;
        }


        /// <summary>
        /// Unlike PopAsync, awaits the modal pop inside the main-thread callback. The returned task
        /// still completes when the callback is queued, not when the pop ends.
        /// </summary>
        public Task PopModalAsync(bool animated = true)
        {
            return Task.Run(() => {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Navigation.PopModalAsync(animated);
                });
            });
        }
         
        /// <summary>
        /// Replaces the app's root page instead of pushing. OnPoped runs synchronously on the
        /// calling thread for every BaseViewModel in the current stack, from the top down, before
        /// the new page is created; the root swap itself is queued to the main thread.
        /// </summary>
        public void PushToMain<TViewModel>(bool useNavigation = false) where TViewModel : BaseViewModel 
        {
            if (Navigation != null)
            {
                int count = Navigation.NavigationStack.Count;
                for (int i = count - 1; i >=0; i--)
                {
                    Page page = Navigation.NavigationStack[i];
                    if (page.BindingContext is BaseViewModel)
                    {
                        BaseViewModel vm = page.BindingContext as BaseViewModel;
                        vm.OnPoped();
                    }
                }
	        }
            
            
            // The new page is created and its Init runs before the root is swapped, so the view
            // model is initialized by the time the page appears.
            Page mainPage = ViewFactory.CreatePage<TViewModel>() as Page;

            BaseViewModel mainVm = mainPage.BindingContext as BaseViewModel;
            mainVm.Init();

                Device.BeginInvokeOnMainThread(() =>
                {
                    // true wraps the page in an ExtNavigationPage and installs that as root; false
                    // installs the page itself as root.
                    if (useNavigation)
                    {
                        ExtNavigationPage mainPage1 = new ExtNavigationPage(mainPage);
                        Application.Current.MainPage = mainPage1;
                        // The field is refreshed from the new MainPage, so later pushes and pops
                        // act on the new root and not on the one just replaced.
                        navigation = ((VisualElement)Application.Current.MainPage).Navigation;
                    }
                    else
                    {
                        Application.Current.MainPage = mainPage;
                        navigation = ((VisualElement)Application.Current.MainPage).Navigation;
                    }
                });
        }


        /// <summary>
        /// Empty body: calling it has no effect on the stack or on any view model.
        /// </summary>
        public void OnPagePoped( object oldPage)
        { 
		}

        /// <summary>
        /// Returns the page directly below the first stack entry, counted from the bottom, whose
        /// full type name equals page.ToString(). Example: with stack [A, B, C], a B page yields
        /// the A page, while an A page or no match yields null. Matching depends on page.ToString()
        /// giving the type's full name, which is object's default.
        /// </summary>
        protected Page GetParentPageInNavigationStack(Page page)
        {
            // Reading Navigation here also fills the cached field; the lookup below goes to
            // MainPage's navigation directly.
            if (Navigation == null) return null;
            int count = ((VisualElement)Application.Current.MainPage).Navigation.NavigationStack.Count - 1;
            for (var i = 0; i <= count;i++)
            {
                if(((VisualElement)Application.Current.MainPage).Navigation.NavigationStack[i].GetType().ToString().Equals (page.ToString())){
                    
                    if (i - 1 >= 0)
                    {
                        return ((VisualElement)Application.Current.MainPage).Navigation.NavigationStack[i - 1];
                    }
                    break;
                }
            }
            return null;
        }

        /// <summary>
        /// pageName must be a namespace-qualified type name, because each page is compared through
        /// GetType().ToString(), so a bare class name never matches. An empty stack gives false.
        /// </summary>
        public  bool IsPageInStack(string pageName)
        {
            if (Navigation == null) return false;
            int count = ((VisualElement)Application.Current.MainPage).Navigation.NavigationStack.Count - 1;
            bool result = false;
            for (var i = 0; i <= count; i++)
            {
                if (((VisualElement)Application.Current.MainPage).Navigation.NavigationStack[i].GetType().ToString().Equals(pageName))
                {
                	result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Resolves routeName through RouteConfig and pushes the resulting page the way PushAsync
        /// does, with Route in place of Init.
        /// </summary>
        public Task RouteAsync(IMApplicationType type, string routeName, Dictionary<string, object> @params,bool animated = true)
        {
            RouteParams rp = RouteConfig.ParseRoute(type, routeName, @params);
            // A route that yields no view model type is rejected, except when type is C1, for
            // which this check is skipped.
            if (rp.ViewModelType == null&&type!= IMApplicationType.C1)
            {
                throw new InvalidOperationException("无效的路由名称");
            }

            Task task = null;
            
            {
                Page page = ViewFactory.CreatePage(rp.ViewModelType) as Page;
                // The view model must derive from RoutableBaseViewModel; any other BindingContext
                // raises an InvalidOperationException before anything is pushed.
                RoutableBaseViewModel vm = page.BindingContext as RoutableBaseViewModel;
                if (vm == null)
                {
                    throw new InvalidOperationException("无效的模型");
                }
                // C3 routes get a two-element array of the parsed Url and the caller's original
                // params. Other routes get the single parameter unwrapped when exactly one was
                // parsed, and the whole array otherwise. Example: Parameters of length 1 passes
                // that element, while length 0 or 3 passes the array itself.
                if (type == IMApplicationType.C3)
                {
                    vm.Route(new object[] {rp.Url,@params });
                }
                else
                    if (rp.Parameters.Length == 1)
                {
                    vm.Route(rp.Parameters[0]);
                }
                else
                {
                    vm.Route(rp.Parameters);
                }

                // NOTE: Don't use Task.Factory.StartNew because we need to work
                // with the main thread when we create our views
                task = Task.Run(() =>
                {
                    // As with the other pushes, the platform push runs later on the main thread
                    // and is not awaited.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        Navigation.PushAsync(page,animated);
                    });
                });
            }
            return task;
        }
    }
}
