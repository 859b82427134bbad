using CaltaZo.Mobile.Controls.Calendar;
using CaltaZo.Mobile.Services.Analytics;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.OUTthere
{
    /// <summary>
    /// View in the OUTthere Journey.
    /// The main purpose of this view is to capture the users start date, to take 2
    /// live selfies and to capture the beneficiary relationship.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutYourAdventureView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly IPopupNavigation _popupNavigation;
        private OUTCalendarControl _calendarControl;

        /// <summary>
        /// Constructor
        /// </summary>
        public AboutYourAdventureView(IAnalyticsService analyticsService, IPopupNavigation popupNavigation)
        {
            _analyticsService = analyticsService;
            _popupNavigation = popupNavigation;

            // The services are assigned before InitializeComponent so they are set before any
            // XAML-wired handler can run.
            InitializeComponent();

            NavigationPage.SetBackButtonTitle(this, "Back");
        }

        /// <summary>
        /// Logs the screen view in analytics.
        /// Helps us to keep track of which pages the user is visiting.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            _analyticsService.TrackScreen("OUTthere Details Screen", GetType());
        }

        private async void Handle_Tapped(object sender, EventArgs e)
        {
            // Assumes the BindingContext is an AboutYourAdventureViewModel; any other context
            // throws an InvalidCastException here.
            var viewModel = (AboutYourAdventureViewModel)BindingContext;

            DateTime selectedDate;

            // An unparsable or empty StartDate becomes null, so the calendar opens with no
            // preselected date instead of failing.
            DateTime? preselectedDate = DateTime.TryParse(viewModel.StartDate, out selectedDate) ? selectedDate : (DateTime?)null;

            OUTthereDates validDates = viewModel.GetValidDates();

            // A new control is built on every tap and its handler subscribed, so the calendar
            // always reflects the current start date and valid dates.
            _calendarControl = new OUTCalendarControl(preselectedDate, viewModel.OutThereInformation.NoOfDays, DateTime.Today, validDates.SelectableDates, validDates.UsedDates, true, true);
            _calendarControl.SelectedDateEvent += CalendarControl_SelectedDateEvent;
            _analyticsService.TrackEvent("OUTthere Open Start Date Calendar", null);
            await _popupNavigation.PushAsync(_calendarControl, true);
        }

        private async void CalendarControl_SelectedDateEvent(List<CalendarDate> e)
        {
            var viewModel = (AboutYourAdventureViewModel)BindingContext;

            // Closes the calendar popup before validation runs, so any error shown through
            // Errors[SelectedDates] appears on this page rather than behind the popup.
            await _popupNavigation.PopAsync(true);

            viewModel.SelectedDateValidationCommand.Execute(e);
        }
    }
}
