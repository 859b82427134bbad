/*
 * Opens the shared search page set up for suburb lookup, passing the endpoint, titles, query name,
 * callback and result type to SearchView as Prism navigation parameters.
 */
using System;
using System.Threading.Tasks;
using CaltaZo.Mobile.Features.Client.ChatFlow;
using CaltaZo.Mobile.Framework;
using Prism.Navigation;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;

namespace CaltaZo.Mobile.Helpers
{
    public static class LookupsHelper
    {
        #region Search Pages
        public static async Task FindSuburb(this INavigationService navigationService, Func<object, bool> submitResult)
        {
            // The caller's submitResult travels under the "SubmitResult" key. Results are typed as
            // Suburb and shown by their Name property.
            var navigationParameters = new NavigationParameters
            {
                { "SearchUrl", "lookup/suburbs" },
                { "PageTitle", "Suburb" },
                { "SecondaryTitle", "Suburb" },
                { "TertiaryTitle", "Please type and select your suburb." },
                { "Query", "NameFilter" },
                { "FormFieldTitle", "Please select" },
                { "SubmitResult", submitResult },
                { "SearchResultDisplayProperty", "Name" },
                { "ResultantType", typeof(Suburb) },
                { "ShowBackButton", true }
            };

            await navigationService.NavigateAsync<SearchView>(navigationParameters);
        }
        #endregion
    }
}
