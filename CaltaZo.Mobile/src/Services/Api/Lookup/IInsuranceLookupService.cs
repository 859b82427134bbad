/*
 * Refit interface that fetches all insurers with one GET, returning the company list with status,
 * message and reference fields.
 */
using Refit;
using CaltaZo.Mobile.Services.Api.Lookup.Model;
using System.Net.Http;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Refit;

namespace CaltaZo.Mobile.Services.Api.Lookup
{
    public interface IInsuranceLookupService
    {
        [Get("/allinsurers")]
        Task<InsuranceCompanyLookupResponseModel> GetInsuranceCompanies();

     }
}
