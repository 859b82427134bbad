/*
 * Refit GET for insurance companies. Every route segment is fixed, so callers pass no arguments.
 */
using CaltaZo.Mobile.Services.Api.Lookup.Model;
using Refit;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Lookup
{
    public interface IInsuranceLookupService
    {
        [Get("/lookup/insuranceCompanies/OT/OUM")]
        Task<InsuranceCompanyLookupResponseModel> GetInsuranceCompanies();
    }
}
