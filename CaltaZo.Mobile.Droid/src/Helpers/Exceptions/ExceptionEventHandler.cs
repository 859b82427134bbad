/*
 * Gathers exception helpers and logs global exception events through Serilog. The constructor uses
 * reflection to create one instance of each subclass of BaseExceptionEventHelper in this assembly.
 * New helpers are therefore found without registration, but each needs a public parameterless
 * constructor. ShouldSwallow asks those helpers whether an event's exception may be ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Runtime;
using Serilog;

namespace CaltaZo.Mobile.Droid.Helpers.Exceptions
{
    public class ExceptionEventHandler
    {
        public List<IExceptionEventHelper> ExceptionEventHelpers;

        public ExceptionEventHandler()
        {
            ExceptionEventHelpers = new List<IExceptionEventHelper>();
            InitialiseService();
        }

        private void InitialiseService()
        {
            var types = Assembly.GetExecutingAssembly().GetTypes().Where(t => t.IsSubclassOf(typeof(BaseExceptionEventHelper)));

            foreach (var type in types)
            {
                ExceptionEventHelpers.Add((IExceptionEventHelper)Activator.CreateInstance(type));
            }
        }
        /// <summary>
        /// Wraps the event's exception in a new Exception whose message names the event kind, and
        /// logs it as an error; events of any other type are not logged. For an unhandled-exception
        /// event whose object is not an Exception, the inner exception is null.
        /// </summary>
        public virtual void LogException(EventArgs eventArgs)
        {
            switch (eventArgs)
            {
                case RaiseThrowableEventArgs raiseThrowableEventArgs:
                {
                    var ex = new Exception("RaiseThrowableException", raiseThrowableEventArgs.Exception);

                    Log.Error(ex, "Raise Throwable Exception : {Message}", ex.Message);
                    break;
                }
                case UnobservedTaskExceptionEventArgs unobservedTaskExceptionEventArgs:
                {
                    var ex = new Exception("TaskSchedulerOnUnobservedTaskException", unobservedTaskExceptionEventArgs.Exception);
                    
                    Log.Error(ex, "Unobserved Task Exception : {Message}", ex.Message);
                    break;
                }
                case UnhandledExceptionEventArgs unhandledExceptionEventArgs:
                {
                    var ex = new Exception("CurrentDomainOnUnhandledException", unhandledExceptionEventArgs.ExceptionObject as Exception);
                    
                    Log.Error(ex, "Unhandled Exception : {Message}", ex.Message);
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the Handles result of the first helper in the list only, or false when the list
        /// is empty.
        /// </summary>
        public bool ShouldSwallow(EventArgs eventArgs)
        {
            return ExceptionEventHelpers.Select(exceptionEventHelper => exceptionEventHelper.Handles(eventArgs)).FirstOrDefault();
        }
    }
}
