/*
 * Base for exception helpers: each subclass decides which events it handles, and by default
 * nothing is swallowed.
 */
using System;

namespace CaltaZo.Mobile.Droid.Helpers.Exceptions
{
    public abstract class BaseExceptionEventHelper: IExceptionEventHelper
    {
        public abstract bool Handles(EventArgs eventArgs);
        public virtual bool ShouldSwallow(Exception exception)
        {
            return false;
        }
    }
}
