/*
 * Hosts the pet quote web view and hands its navigation events to the view model that is its
 * content's binding context. Each navigation attempt first goes to the view model's URL evaluation
 * command. The web view then cancels it if the view model wants the link in the device browser or
 * it is a tel: link. Each completed navigation injects the view model's user-details script. A
 * Refresh toolbar item runs the view model's reload command.
 */
using CaltaZo.Mobile.Services.Analytics;
using Serilog;
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Quotes
{
    [ExcludeFromCodeCoverage]
    public partial class EmbeddedPetQuoteView
    {
        private IAnalyticsService _analyticsService;

        public EmbeddedPetQuoteView(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
            InitializeComponent();
            SetToolbarItem();

            this.OUTView.Navigating += OUTView_Navigating;
            this.OUTView.Navigated += OUTView_Navigated;
        }

        protected override void OnAppearing()
        {
            _analyticsService.TrackScreen("Pet Web View Screen", this.GetType());
        }


        private void OUTView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            // The cast requires the content's binding context to be an EmbeddedPetQuoteViewModel;
            // any other type throws InvalidCastException here.
            var vm = (EmbeddedPetQuoteViewModel)this.Content.BindingContext;
            vm.EvaluateUrlCommand.Execute(e.Url);

            var openExternal = vm.OpenInDeviceBrowser(e.Url);

            // Cancelling keeps the web view on its current page, while the evaluation command
            // above launches the dialer or device browser.
            if (openExternal || e.Url.StartsWith("tel:", StringComparison.OrdinalIgnoreCase))
            {
                e.Cancel = true;
            }
        }

        private async void OUTView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            try
            {
                var vm = (EmbeddedPetQuoteViewModel)this.Content.BindingContext;
                // Runs after every completed navigation, so each page the web view loads gets the
                // user fields again; errors are logged here because nothing awaits this async void
                // handler.
                await OUTView.EvaluateJavaScriptAsync(vm.SetUserDetailsScript);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Pet Quote web view");
            }
        }

        private void SetToolbarItem()
        {
            this.ToolbarItems.Clear();
            this.ToolbarItems.Add(new ToolbarItem("Refresh", "icon_reload", () =>
            {
                var vm = (EmbeddedPetQuoteViewModel)this.Content.BindingContext;
                vm.ReloadCommand.Execute(null);

            }));
        }
    }
}
