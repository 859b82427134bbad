/*
 * Marks one exception as ignorable: an AggregateException whose direct inner exception is an
 * ObjectDisposedException for the object named MobileAuthenticatedStream.
 */
using System;
using System.Threading.Tasks;
using Android.Runtime;

namespace CaltaZo.Mobile.Droid.Helpers.Exceptions
{
    public class MobileAuthenticatedStreamExceptionEventHelper: BaseExceptionEventHelper
    {
        public override bool ShouldSwallow(Exception exception)
        {
            return exception is AggregateException aggregateException && 
                   aggregateException.InnerException is ObjectDisposedException objectDisposedException &&
                   objectDisposedException.ObjectName == "MobileAuthenticatedStream";
        }
        
        /// <summary>
        /// Checks only Android runtime throwable events and unobserved-task events; any other
        /// event, including an unhandled domain exception, returns false.
        /// </summary>
        public override bool Handles(EventArgs eventArgs)
        {
            switch (eventArgs)
            {
                case RaiseThrowableEventArgs raiseThrowableEventArgs:
                    return ShouldSwallow(raiseThrowableEventArgs.Exception);
                case UnobservedTaskExceptionEventArgs unobservedTaskExceptionEventArgs:
                    return ShouldSwallow(unobservedTaskExceptionEventArgs.Exception);
            }

            return false;
        }
    }
}
