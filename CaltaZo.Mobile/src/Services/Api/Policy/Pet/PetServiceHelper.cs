/*
 * Shows an error page for a failed pet microchip or tattoo number update through Prism navigation.
 * One of three messages is chosen, in this order. An exception takes priority, and it is logged
 * first. Next, a reference number turns the message into a promise that a consultant will make
 * contact. Otherwise a generic retry message is shown. Every branch passes PageBehaviour.Pop.
 */
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using Prism.Navigation;
using Serilog;
using System;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Policy.Pet
{
    public static class PetServiceHelper
    {
        public static async Task HandlePetError(INavigationService _navigationService,
            Exception ex = null, string referenceNumber = null)
        {
            // The exception is checked first, so a reference number passed together with an
            // exception is never shown.
            if (ex is not null)
            {
                Log.Error(ex, "Could not Retrieve information for multiple pet update");
                await _navigationService.ShowErrorAsync(ex,
                    "Pet microchip/tattoo update",
                    "Pet microchip/tattoo update",
                    "Unable to update your pet's microchip/tattoo number. Please try again later.",
                    behaviour: PageBehaviour.Pop);
            }
            else if (referenceNumber != null)
            {
                // Reached only when there is no exception and the reference number is not null. An
                // empty string still takes this branch and is appended as is.
                await _navigationService.ShowErrorAsync("Pet microchip/tattoo update",
                    "Pet microchip/tattoo update",
                    "An Caltazo consultant will contact you shortly. Your reference number is: " +
                    $"{referenceNumber}",
                    behaviour: PageBehaviour.Pop);
            }
            else
            {
                await _navigationService.ShowErrorAsync("Pet microchip/tattoo update",
                    "Pet microchip/tattoo update",
                    "Unable to update your pet's microchip/tattoo number. Please try again later.", behaviour: PageBehaviour.Pop);
            }
        }
    }
}
