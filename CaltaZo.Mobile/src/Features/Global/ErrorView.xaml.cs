/*
 * Xamarin.Forms page built from compiled XAML that records an "Error Screen" view with the
 * injected analytics service whenever it appears.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Global;

[ExcludeFromCodeCoverage]
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ErrorView : ContentPage
{
    private readonly IAnalyticsService _analyticsService;

    public ErrorView(IAnalyticsService analyticsService)
    {
        InitializeComponent();

        _analyticsService = analyticsService;
    }

    protected override void OnAppearing()
    {
        // Fires on every appearance, so returning to this page logs another view.
        _analyticsService.TrackScreen("Error Screen", GetType());
    }
}
