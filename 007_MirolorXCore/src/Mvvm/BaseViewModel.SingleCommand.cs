using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Mirolor.XCore.Mvvm
{
    public partial class BaseViewModel
    {
        /// <summary>
        /// A command for an async action that runs one at a time: while the action runs, CanExecute
        /// is false and a further Execute is dropped.
        /// </summary>
        public class SingleCommand : ICommand
        {
            readonly Func<Task> execute;
            bool isExecuting;

            public SingleCommand(Func<Task> execute)
            {
                if (execute == null) throw new ArgumentNullException(nameof(execute));
                this.execute = execute;
            }

            public event EventHandler CanExecuteChanged;

            public bool CanExecute(object parameter)
            {
                return !isExecuting;
            }

            public async void Execute(object parameter)
            {
                if (isExecuting) return;
                SetExecuting(true);
                try
                {
                    await execute();
                }
                finally
                {
                    SetExecuting(false);
                }
            }

            void SetExecuting(bool value)
            {
                isExecuting = value;
                var handler = CanExecuteChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }
    }
}
