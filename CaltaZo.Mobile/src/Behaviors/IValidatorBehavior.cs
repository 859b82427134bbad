/*
 * Contract for a behavior exposing a settable flag recording whether its input passed validation.
 */
using Xamarin.Forms;

namespace CaltaZo.Mobile.Behaviors
{
    public interface IValidatorBehavior
    {
        bool IsValid { get; set; }
    }
}
