using Prism.Mvvm;

namespace CaltaZo.Mobile.Services.Api.VehicleIncident.Lookup.Model;

/// <summary>
/// A part of the vehicle that can be damaged. ElementName is its area on the vehicle diagram
/// (blank for parts that have none); SummitCode is the code sent with the claim. IsSelected is
/// the pick on the damages page.
/// </summary>
public class VehicleAccidentClaimFlowVehicleDamage : BindableBase
{
    private bool _isSelected;

    public string Name { get; set; }
    public string ElementName { get; set; }
    public string SummitCode { get; set; }

    public bool IsSelected
    {
        get => _isSelected;
        set => SetProperty(ref _isSelected, value);
    }
}
