/*
 * Xamarin.Forms page that builds its XAML layout and reports a screen view under a fixed name to
 * the injected analytics service whenever it appears.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.WhatIsSmartDrive
{
    [ExcludeFromCodeCoverage]
    public partial class SmartDriveInfoThirdView : ContentPage
    {
        IAnalyticsService _analyticsService;

        public SmartDriveInfoThirdView(IAnalyticsService analyticsService)
		{
			InitializeComponent ();

			_analyticsService = analyticsService;
		}

		protected override void OnAppearing()
		{
			// Runs on each appearance, so returning to this page logs another view.
			_analyticsService.TrackScreen("What Is SmartDrive Third Screen", GetType());
		}
	}
}
