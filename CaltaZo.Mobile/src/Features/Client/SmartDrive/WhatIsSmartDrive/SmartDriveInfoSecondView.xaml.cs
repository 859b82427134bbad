/*
 * Records a screen view with the analytics service whenever this Xamarin.Forms page appears, using
 * the service passed into the constructor.
 */
using CaltaZo.Mobile.Services.Analytics;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.WhatIsSmartDrive
{
    [ExcludeFromCodeCoverage]
    public partial class SmartDriveInfoSecondView : ContentPage
    {
        private IAnalyticsService _analyticsService;

        public SmartDriveInfoSecondView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, including returning to this page, so one visit can log
            // several views under this fixed name.
            _analyticsService.TrackScreen("What Is SmartDrive Second Screen", GetType());
        }
    }
}
