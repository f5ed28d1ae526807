/*
 * Declares navigation driven by view model types. Pushes and modal pushes name the target
 * BaseViewModel type and pass up to six typed arguments, or five for modal pushes. Pops go back
 * one step, to a type, to an instance or to the root. RouteAsync navigates by IMApplicationType
 * with a route name and a parameter dictionary.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Mirolor.XCore.IM;
using Mirolor.XCore.Mvvm;

namespace Mirolor.XCore.Services
{
    public interface INavigationService
    {

        Task PushAsync<TViewModel>(bool animated = true)
          where TViewModel : BaseViewModel;

        /// <summary>
        /// TViewModel can't be inferred from the arguments, so callers write every type argument,
        /// e.g. PushAsync&lt;SomeViewModel, int, string&gt;(7, "a").
        /// </summary>
        Task PushAsync<TViewModel, TArg>(TArg arg, bool animated = true)
          where TViewModel : BaseViewModel;

        Task PushAsync<TViewModel, TArg1, TArg2>(TArg1 arg1, TArg2 arg2, bool animated = true)
          where TViewModel : BaseViewModel;

        Task PushAsync<TViewModel, TArg1, TArg2, TArg3>(TArg1 arg1, TArg2 arg2, TArg3 arg3, bool animated = true)
          where TViewModel : BaseViewModel;

        Task PushAsync<TViewModel, TArg1, TArg2, TArg3, TArg4>(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, bool animated = true)
          where TViewModel : BaseViewModel;

        Task PushAsync<TViewModel, TArg1, TArg2, TArg3, TArg4, TArg5>(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, bool animated = true)
          where TViewModel : BaseViewModel;

        Task PushAsync<TViewModel, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6, bool animated = true)
         where TViewModel : BaseViewModel;

        /// <summary>
        /// This overload finds the target by type, and the next one by a given instance.
        /// </summary>
        Task PopToAsync<TViewModel>(bool animated = true)
           where TViewModel : BaseViewModel;

        Task PopToAsync<TViewModel>(TViewModel vm, bool animated = true)
           where TViewModel : BaseViewModel;

        Task PopAsync(bool animated = true);

        Task PopToRootAsync(bool animated = true);

        Task PushModalAsync<TViewModel>(bool animated = true)
           where TViewModel : BaseViewModel;

        Task PushModalAsync<TViewModel, TArg>(TArg arg, bool animated = true)
           where TViewModel : BaseViewModel;

        Task PushModalAsync<TViewModel, TArg1, TArg2>(TArg1 arg1, TArg2 arg2, bool animated = true)
           where TViewModel : BaseViewModel;

        Task PushModalAsync<TViewModel, TArg1, TArg2, TArg3>(TArg1 arg1, TArg2 arg2, TArg3 arg3, bool animated = true)
           where TViewModel : BaseViewModel;

        Task PushModalAsync<TViewModel, TArg1, TArg2, TArg3, TArg4>(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, bool animated = true)
           where TViewModel : BaseViewModel;

        Task PushModalAsync<TViewModel, TArg1, TArg2, TArg3, TArg4, TArg5>(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, bool animated = true)
           where TViewModel : BaseViewModel;

        Task PopModalAsync(bool animated = true);

        /// <summary>
        /// Unlike the other navigation calls it returns void, so callers can't await it.
        /// </summary>
        void PushToMain<TViewModel>(bool useNavigation = false) where TViewModel : BaseViewModel;

        /// <summary>
        /// Takes the page as object, so this interface names no UI framework type.
        /// </summary>
        void OnPagePoped(object page);

        /// <summary>
        /// Looks a page up by a name string, not by type.
        /// </summary>
        bool IsPageInStack(string pageName);

        /// <summary>
        /// animated defaults to true here, as on every push and pop call.
        /// </summary>
        Task RouteAsync(IMApplicationType type, string routeName, Dictionary<string, object> @params, bool animated = true);
    }
}
