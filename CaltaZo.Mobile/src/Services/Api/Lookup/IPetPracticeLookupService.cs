/*
 * Refit interface that fetches pet practices with one GET; the response is read straight into a
 * list.
 */
using Refit;
using CaltaZo.Mobile.Services.Api.Lookup.Model;
using System.Net.Http;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Refit;
using System.Collections.Generic;
using System.Linq;

namespace CaltaZo.Mobile.Services.Api.Lookup
{
    public interface IPetPracticeLookupService
    {
        [Get("/petpractices")]
        Task<List<PetPracticeLookupItem>> GetPetPractices();

    }
}
