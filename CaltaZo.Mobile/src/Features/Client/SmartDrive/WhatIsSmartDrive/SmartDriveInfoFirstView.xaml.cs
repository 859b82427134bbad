/*
 * Xamarin.Forms page that loads its XAML layout and reports a screen view to the injected
 * analytics service whenever it is shown.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.WhatIsSmartDrive
{
	[ExcludeFromCodeCoverage]
	public partial class SmartDriveInfoFirstView : ContentPage
    {
		private readonly IAnalyticsService _analyticsService;

        public SmartDriveInfoFirstView(IAnalyticsService analyticsService)
		{
			InitializeComponent();
			_analyticsService = analyticsService;
		}

        protected override void OnAppearing()
        {
			// Runs on every appearance, so navigating back to this page records another view.
			_analyticsService.TrackScreen("What Is SmartDrive First Screen", this.GetType());
		}
    }

}
