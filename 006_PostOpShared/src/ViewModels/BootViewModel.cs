/*
 * Backs a boot screen with two lazily built commands: login tells any existing root view model to
 * unregister its messages, then pushes a root view model as main, while register pushes the
 * registration view model.
 */
using System;
using System.Windows.Input;
using Mirolor.XCore.Mvvm;

namespace PostOp.Shared.ViewModels
{
    public class BootViewModel : BaseViewModel
    {
        ICommand gotoRegisterCommand;
        ICommand loginCommand;

        public BootViewModel()
        { 
        }

        public ICommand LoginCommand
        {
            get
            {
                // The ?? assignment builds the command on first access and returns that same
                // instance afterwards.
                return loginCommand ?? (loginCommand = new Command(async () =>
                    {
                        // Current is null when no root view model exists yet, so the unregister
                        // step is skipped.
                        if (RootViewModel.Current != null)
                            RootViewModel.Current.UnregisterMessages();
                        NavigationService.PushToMain<RootViewModel>(false);
                    }));
            }
        }

        public ICommand GotoRegisterCommand
        {
            get
            {
                return gotoRegisterCommand ?? (gotoRegisterCommand = new Command(async () =>
                    {
                        await NavigationService.PushAsync<RegisterViewModel>(true);
                    }));
            }
        }

    }
}
