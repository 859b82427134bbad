/*
 * Xamarin.Forms page that loads its XAML layout and reports a screen view to the injected
 * analytics service each time it appears.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Documents;

[ExcludeFromCodeCoverage]
public partial class RequestDocumentsView : ContentPage
{
    private readonly IAnalyticsService _analyticsService;

    public RequestDocumentsView(IAnalyticsService analyticsService)
    {
        InitializeComponent();
        _analyticsService = analyticsService;
    }

    protected override void OnAppearing()
    {
        // GetType() sends the runtime type, so a subclass would report its own type under this
        // same screen name.
        _analyticsService.TrackScreen("Request Documents Screen", GetType());
    }
}
