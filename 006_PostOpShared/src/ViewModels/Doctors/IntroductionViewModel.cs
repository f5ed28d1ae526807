/*
 * Exposes one start command that opens the root screen through NavigationService.PushToMain,
 * passing false.
 */
using Mirolor.XCore.Mvvm;
using System.Windows.Input;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// 引导页
    /// </summary>
    public class IntroductionViewModel : BaseViewModel
    {
        ICommand startCommand;
        public ICommand StartCommand
        {
            get
            {

                // The command is built on first read and then cached, so every binding shares one
                // instance.
                if (startCommand == null)
                    startCommand = new BaseViewModel.Command(
                    async t =>
                    {
                        NavigationService.PushToMain<RootViewModel>(false);
                    }, 1000);
                return startCommand;
            }
        }
    }
}
