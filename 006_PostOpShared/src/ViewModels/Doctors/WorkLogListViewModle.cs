/*
 * Doctor-side view model for a page with two navigation commands, each pushing another view
 * model's page onto the navigation stack. The constructor sets the page title, and Init only
 * passes its argument on to the base class.
 */
using System;
using System.Windows.Input;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class WorkLogListViewModle : Mirolor.XCore.Mvvm.BaseViewModel
    {


        public WorkLogListViewModle()
        {
            this.Title = "工作日志";
        }
        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
        }

        private ICommand navigateToSignListCommand;
        public ICommand NavigateToSignListCommand
        {
            get
            {
                // The command is built on first read and kept in the field, so every later read of
                // the property returns the same instance.
                return this.navigateToSignListCommand ?? (this.navigateToSignListCommand = new Command(async (t) =>
                 {
                     await this.NavigationService.PushAsync<SignListViewModel>();

                 }, 1000));
            }
        }

        private ICommand navigateToWeeklyReportCommand;
        public ICommand NavigateToWeeklyReporCommand
        {
            get
            {
                // Same lazy caching as above, stored in its own field.
                return this.navigateToWeeklyReportCommand ?? (this.navigateToWeeklyReportCommand = new Command(async (t) =>
                {
                    await this.NavigationService.PushAsync<WeeklyReportViewModel>();

                }, 1000));
            }
        }




    }
}
