/*
 * Defines the response of the accident lookups call, which VehicleIncidentService stores in
 * LookupResults. The root object holds incident address fields and a set of lists that feed the
 * claim flow's choices. Six of those lists share VehicleAccidentClaimFlowCode, each entry a group,
 * code and name. Cancel reasons and vehicle locations use classes from the shared model namespace.
 * No property here carries a JsonProperty attribute, so each name must match the service's field
 * names under the client's serializer settings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;
using CaltaZo.Mobile.Services.Api.VehicleIncident.Model;

namespace CaltaZo.Mobile.Services.Api.VehicleIncident.Lookup.Model;

[ExcludeFromCodeCoverage]
public class VehicleAccidentLookUpResponse
{
    public string IncidentProvince { get; set; }
    public string IncidentAddress { get; set; }
    public string IncidentSuburb { get; set; }
    public string IncidentAddressCode { get; set; }
    /// <summary>
    /// Each risk entry carries a Key, as the request's risks do, next to its excess, bonus and
    /// address details.
    /// </summary>
    public List<VehicleAccidentClaimFlowRisk> Risks { get; set; }
    public List<VehicleAccidentClaimFlowCode> VehicleUsage { get; set; }
    public List<VehicleAccidentClaimFlowComfortItems> ComfortList { get; set; }
    public List<VehicleAccidentClaimFlowCode> AccidentScenario { get; set; }
    public List<VehicleAccidentClaimFlowCode> PersonRelationship { get; set; }
    public List<VehicleAccidentClaimFlowVehicleDamage> VehicleDamages { get; set; }
    public List<VehicleAccidentClaimFlowCode> DestinationList { get; set; }
    public List<VehicleAccidentClaimFlowPolicyPerson> PolicyPerson { get; set; }
    public List<CancelReason> ReasonsList { get; set; }
    public List<VehicleAccidentClaimFlowCode> IdTypes { get; set; }
    public List<VehicleAccidentClaimFlowCode> LicenceTypes { get; set; }
    public List<GetClaimFlowVehicleLocation> VehicleLocation { get; set; }
}

[ExcludeFromCodeCoverage]
public class VehicleAccidentClaimFlowRisk
{
    public string FlowCode { get; set; }
    public string BonusType { get; set; }
    /// <summary>
    /// Excess, BonusAmount and BonusDate are nullable, so a risk the service sends without them
    /// keeps null rather than zero or a minimum date.
    /// </summary>
    public decimal? Excess { get; set; }
    public List<GetVehicleAccidentClaimFlowAddress> Address { get; set; }
    public decimal? BonusAmount { get; set; }
    public DateTime? BonusDate { get; set; }
    public string Key { get; set; }
}

[ExcludeFromCodeCoverage]
public class GetVehicleAccidentClaimFlowAddress
{
    public string Description { get; set; }
    public string Code { get; set; }
}

[ExcludeFromCodeCoverage]
public class VehicleAccidentClaimFlowCode
{
    public string Group { get; set; }
    public string SummitCode { get; set; }
    public string Name { get; set; }
}

[ExcludeFromCodeCoverage]
public class VehicleAccidentClaimFlowComfortItems
{
    /// <summary>
    /// Each comfort entry wraps its own sequence of labelled items, so reading the labels takes two
    /// levels of iteration.
    /// </summary>
    public IEnumerable<VehicleAccidentClaimFlowItem> Item { get; set; }
}

[ExcludeFromCodeCoverage]
public class VehicleAccidentClaimFlowItem
{
    public string Label { get; set; }
}

[ExcludeFromCodeCoverage]
public class VehicleAccidentClaimFlowPolicyPerson
{
    public string PersonName { get; set; }
    public string CustomerDetailKey { get; set; }
    /// <summary>
    /// A plain bool, so it stays false when the payload omits the field.
    /// </summary>
    public bool LoggedInPerson { get; set; }
    public string Surname { get; set; }
    public string DisplayName { get; set; }
}
