/*
 * Holds small classes shared across the vehicle claim models: a titled cancel reason and a vehicle
 * location record. The location class maps every property to a camelCase JSON name with
 * JsonProperty. Those mappings apply when Newtonsoft.Json reads or writes the class, and renaming
 * a C# property leaves the JSON name unchanged.
 */
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Services.Api.VehicleIncident.Model;

public class CancelReason
{
    public string Title { get; set; }
    public string Code { get; set; }
}

[ExcludeFromCodeCoverage]
public class GetClaimFlowVehicleLocation
{
    /// <summary>
    /// Every property in this class carries an explicit name, so a wire field renamed by the
    /// service needs only the attribute changed.
    /// </summary>
    [JsonProperty("suburbCode")]
    public string SuburbCode { get; set; }

    [JsonProperty("spCode")]
    public string SpCode { get; set; }

    [JsonProperty("suburb")]
    public string Suburb { get; set; }

    [JsonProperty("spName")]
    public string SpName { get; set; }

    [JsonProperty("driverName")]
    public string DriverName { get; set; }

    [JsonProperty("spBranchName")]
    public string SpBranchName { get; set; }

    [JsonProperty("spBranchCode")]
    public string SpBranchCode { get; set; }

    [JsonProperty("province")]
    public string Province { get; set; }

    [JsonProperty("driverSurname")]
    public string DriverSurname { get; set; }

    [JsonProperty("streetAddress")]
    public string StreetAddress { get; set; }

    [JsonProperty("spLocationText")]
    public string SpLocationText { get; set; }

    /// <summary>
    /// Not nullable, so a payload without this field reads as false.
    /// </summary>
    [JsonProperty("deliveredFlag")]
    public bool DeliveredFlag { get; set; }

    [JsonProperty("postCode")]
    public string PostCode { get; set; }

    [JsonProperty("district")]
    public string District { get; set; }

    [JsonProperty("driverContact")]
    public string DriverContact { get; set; }
}
