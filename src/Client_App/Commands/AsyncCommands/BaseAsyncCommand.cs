/*
 * Base for commands whose work is asynchronous. Execute starts AsyncExecute but does not hand back
 * its task, so a caller that must await the work calls AsyncExecute directly.
 */
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Client_App.Commands.AsyncCommands
{
    public abstract class BaseAsyncCommand : ICommand
    {
        protected IClassicDesktopStyleApplicationLifetime Desktop =>
            (IClassicDesktopStyleApplicationLifetime)Application.Current.ApplicationLifetime;

        public event EventHandler CanExecuteChanged { add { } remove { } }

        /// <summary>
        /// Always enabled. CanExecuteChanged is never raised because its accessors ignore handlers.
        /// </summary>
        public bool CanExecute(object parameter) => true;

        public async void Execute(object parameter) => await AsyncExecute(parameter);

        public abstract Task AsyncExecute(object parameter);
    }
}
