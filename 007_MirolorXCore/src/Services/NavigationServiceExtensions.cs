using System.Threading.Tasks;
using Mirolor.XCore.Mvvm;

namespace Mirolor.XCore.Services
{
    /// <summary>
    /// The push form with needPop: the current page leaves the stack first, so going back from the
    /// new page skips it.
    /// </summary>
    public static class NavigationServiceExtensions
    {
        public static async Task PushAsync<TViewModel, TArg>(this INavigationService navigationService, TArg arg, bool animated = true, bool needPop = false)
            where TViewModel : BaseViewModel
        {
            if (needPop)
                await navigationService.PopAsync(false);
            await navigationService.PushAsync<TViewModel, TArg>(arg, animated);
        }
    }
}
