using System;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Framework.Base
{
    /// <summary>
    /// AsyncCommand whose parameter is typed; a parameter of another type, or none, reaches the
    /// execute and canExecute delegates as default(T).
    /// </summary>
    public class AsyncCommand<T> : AsyncCommand
    {
        public AsyncCommand(
            Func<T, Task> execute,
            Func<T, bool> canExecute = null)
            : base((object parameter) => execute(Cast(parameter)),
                canExecute == null ? (Func<object, bool>)null : parameter => canExecute(Cast(parameter)))
        {
        }

        /// <summary>
        /// Invokes the command
        /// </summary>
        public Task ExecuteAsync(T parameter)
        {
            return base.ExecuteAsync(parameter);
        }

        private static T Cast(object parameter)
        {
            return parameter is T value ? value : default;
        }
    }
}
