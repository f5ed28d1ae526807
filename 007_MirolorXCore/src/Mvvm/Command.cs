/*
 * Wraps delegates as an ICommand that can drop calls coming too soon after the last run. Execute
 * compares the time since the last run with the interval and returns early on a short gap.
 * ChangeCanExecute raises CanExecuteChanged so bound controls ask CanExecute again.
 */
using System;
using System.Windows.Input;

namespace Mirolor.XCore.Mvvm
{
    public partial class BaseViewModel
    {
        /// <summary>
        /// The view models' ICommand. With an interval (or throttle) in milliseconds, an execute
        /// that comes sooner than that after the last one is dropped, so a double tap runs once.
        /// </summary>
        public class Command : ICommand
        {
            readonly Action<object> execute;
            readonly Func<object, bool> canExecute;
            readonly int interval;
            /// <summary>
            /// MinValue makes the first call always run, since its gap is far beyond any interval.
            /// </summary>
            DateTime lastExecuted = DateTime.MinValue;

            public Command(Action execute) : this(o => execute(), null, 0)
            {
            }

            public Command(Action execute, int intervalMillseconds) : this(o => execute(), null, intervalMillseconds)
            {
            }

            public Command(Action<object> execute) : this(execute, null, 0)
            {
            }

            public Command(Action<object> execute, int intervalMillseconds) : this(execute, null, intervalMillseconds)
            {
            }

            public Command(Action<object> execute, Func<object, bool> canExecute = null, int throttle = 0)
            {
                if (execute == null) throw new ArgumentNullException(nameof(execute));
                this.execute = execute;
                this.canExecute = canExecute;
                this.interval = throttle;
            }

            public event EventHandler CanExecuteChanged;

            public bool CanExecute(object parameter)
            {
                // With no predicate the command is always enabled; Execute itself never checks
                // this.
                return canExecute == null || canExecute(parameter);
            }

            public void Execute(object parameter)
            {
                if (interval > 0)
                {
                    var now = DateTime.Now;
                    // Only runs that go through reset the clock. With a 1000 ms interval, taps at
                    // 0, 400 and 1100 ms run at 0 and 1100; the one at 400 is dropped.
                    if ((now - lastExecuted).TotalMilliseconds < interval) return;
                    lastExecuted = now;
                }
                execute(parameter);
            }

            public void ChangeCanExecute()
            {
                // Copying the event to a local keeps a handler removed between the check and the
                // call from leaving a null.
                var handler = CanExecuteChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }
    }
}
