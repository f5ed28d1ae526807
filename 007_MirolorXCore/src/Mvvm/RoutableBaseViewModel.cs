/*
 * Maps a route's argument list onto the BaseViewModel Init overload that takes the same number of
 * values.
 */
using Mirolor.XCore.Services;

namespace Mirolor.XCore.Mvvm
{
    public abstract class RoutableBaseViewModel : BaseViewModel, IRoutableViewModel
    {
        public RoutableBaseViewModel()
        {
        }

        public RoutableBaseViewModel(INavigationService navigationService, IDialogService dialogService, IMessagingService messageService)
            : base(navigationService, dialogService, messageService)
        {
            
        }

        /// <summary>
        /// Dispatches on count only: an empty array calls Init(), and three values call Init(a, b,
        /// c). Six or more values match no case, so no Init runs. A null array throws when Length
        /// is read.
        /// </summary>
        public virtual void Route(params object[] @params)
        {
            switch (@params.Length)
            {
                case 0:

                    Init();
                    break;
                case 1:
                    Init(@params[0]);
                    break;
                case 2:
                    Init(@params[0], @params[1]);
                    break;
                case 3:
                    Init(@params[0], @params[1], @params[2]);
                    break;
                case 4:
                    Init(@params[0], @params[1], @params[2], @params[3]);
                    break;
                case 5:
                    Init(@params[0], @params[1], @params[2], @params[3], @params[4]);
                    break;
            }

        }
    }
}
