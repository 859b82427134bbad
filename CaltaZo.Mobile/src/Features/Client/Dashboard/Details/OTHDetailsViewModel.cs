/*
 * Shows the details of an out-and-about risk: loads its items from the risk information service
 * and formats the premium, excess and insured value of each item as currency strings for display.
 * Each currency string takes the policy number for formatting, and premiums have the payment
 * frequency appended. It also opens the flow for insuring a new item, or a prompt instead for
 * policies flagged as Namibian.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Client.OOTH;
using CaltaZo.Mobile.Features.Global.Prompts;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
public class OTHDetailsViewModel : BaseRiskDetailsViewModel
{
private readonly INavigationService _navigationService;
private readonly IAnalyticsService _analyticsService;
/// <summary>
/// Starts empty, so bindings have a non-null list before any data loads.
/// </summary>
private IList<OTHItemDisplay> _othItems = new List<OTHItemDisplay>();
private OTHInfo _information = new OTHInfo();
private string _totalRiskPremium;
private string _riskDescription;
private bool _isRefreshing;

public ICommand OutAndAboutCommand { get; }
public ICommand GetOTHDataCommand { get; }

public OTHDetailsViewModel(IAnalyticsService analyticsService, PolicyService policyService, INavigationService navigationService, IPopupNavigation popupNavigation, IEventAggregator eventAggregator, IRiskInformationService riskInformationService) : base(eventAggregator,  popupNavigation, navigationService, analyticsService, policyService, riskInformationService)
{
_navigationService = navigationService;
_analyticsService = analyticsService;
Information = new OTHInfo();
OTHItems = new List<OTHItemDisplay>();
OutAndAboutCommand = new AsyncCommand(async () => await OutAndAbout());
// Reruns the data load, for example on a refresh gesture; InitialiseData clears IsRefreshing when
// it finishes.
GetOTHDataCommand = new AsyncCommand(async () => await InitialiseData());
}

public OTHInfo Information
{
get => _information;
set => SetProperty(ref _information, value);
}
public IList<OTHItemDisplay> OTHItems
{
get => _othItems;
set => SetProperty(ref _othItems, value);
}
public bool IsRefreshing
{
get => _isRefreshing;
set => SetProperty(ref _isRefreshing, value);
}
public string TotalRiskPremium
{
get => _totalRiskPremium;
set => SetProperty(ref _totalRiskPremium, value);
}
public string RiskDescription
{
get => _riskDescription;
set => SetProperty(ref _riskDescription, value);
}

public override async Task InitializeAsync(INavigationParameters parameters)
{
// Tracked before the base class reads parameters and loads data.
_analyticsService.TrackContentViewEvent("OTH Details View", SegmentEventConstants.Risks);
await base.InitializeAsync(parameters);
}

protected override async Task InitialiseData()
   {
        try
        {
        Information = await _riskInformationService.GetOTHInformation(PolicyNumber, RiskKey);
        // The payment frequency is appended directly to the formatted amount, giving the formatted
        // premium followed by the frequency text.
        TotalRiskPremium = (Information.TotalRiskPremium.ToFormattedCurrency(PolicyNumber)) + PaymentFrequency;
        // Zero or missing items give "0 items OUTsured", one gives "1 item OUTsured", and three
        // give "3 items OUTsured".
        RiskDescription = (Information?.Items?.Any() == true ? Information.Items.Count == 1 ? "1 item" : $"{Information.Items.Count} items" : "0 items") + " OUTsured";
        
       // Stays null when the service returns no item list.
       OTHItems = Information?.Items?.Select(i => new OTHItemDisplay {
       ItemName = i.ItemName,
       Premium = i.ItemPremium.ToFormattedCurrency(PolicyNumber) + PaymentFrequency,
       Description = BuildDescription(i),
       Excess = i.ItemExcess.ToFormattedCurrency(PolicyNumber),
       OUTsuredValue = i.OUTsuredValue.ToFormattedCurrency(PolicyNumber),
       }).ToList();
        }
        finally
        {
       // Cleared whether or not the fetch throws.
       IsRefreshing = false;
        }
   }

/// <summary>
/// Uses whichever of description and model is present. When both are present it joins them; for
/// example, "Laptop" and "X1" give "Laptop - X1".
/// </summary>
private static string BuildDescription(OthItem item)
{
return string.IsNullOrEmpty(item.ItemModel)
? item.ItemDescription
: string.IsNullOrEmpty(item.ItemDescription)
? item.ItemModel
: $"{item.ItemDescription} - {item.ItemModel}";
}

private async Task OutAndAbout()
{
// The prompt replaces the new-item flow for Namibian policies.
if (_policyService.ContainsNamibianPolicy)
{
_analyticsService.TrackEvent("Namibian prompt");
await _navigationService.NavigateAsync<NamibianPromptView>();
return;
}

_analyticsService.TrackEvent("Open insure new item", new Dictionary<string, object> { { "Source", "OOTH Details View" } });
await _navigationService.NavigateAsync<CategoryView>();
}
}


/// <summary>
/// Holds only preformatted strings, so the view binds them without conversion.
/// </summary>
public class OTHItemDisplay
    {
        public string Excess { get; set; }

        public string OUTsuredValue { get; set; }

        public string ItemName { get; set; }

        public string Description { get; set; }

        public string Premium { get; set; }
    }
}
