/*
 * Contract for deciding which exceptions are swallowed and which event arguments are handled.
 */
using System;

namespace CaltaZo.Mobile.Droid.Helpers.Exceptions
{
    public interface IExceptionEventHelper
    {
        bool ShouldSwallow(Exception exception);

        bool Handles(EventArgs eventArgs);
    }
}
