/*
 * Code-behind for the PayU payment page. It watches the embedded web view's navigation and hands
 * control to PayUViewModel when the page reaches the completed or cancelled URL held in the view
 * model's OUTthereInformation. The back button is swallowed, and a Refresh toolbar item runs the
 * view model's ReloadCommand. It assumes the binding context is a PayUViewModel.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.OUTthere
{
    [ExcludeFromCodeCoverage]
    public partial class PayUView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;
        public PayUView(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
            InitializeComponent();
            SetToolbarItem();
        }

        protected override void OnAppearing()
        {
            // Handle_Navigating hides the web view once payment ends, so it is shown again each
            // time the page appears.
            PayView.IsVisible = true;

            _analyticsService.TrackScreen("OUTthere PayU Screen", GetType());
        }

        void Handle_Navigating(object sender, WebNavigatingEventArgs e)
        {
            string url = e.Url;

            // The cast throws if the binding context is any other type.
            var viewModel = (PayUViewModel)BindingContext;

            // Uses a substring match, and the completed URL is tested first, so a URL containing
            // both strings counts as completed.
            if (url.Contains(viewModel.OutThereInformation.CompletedURL))
            {
                PayView.IsVisible = false;
                viewModel.GetPaymentStatusCommand.Execute(null);
            }
            else if (url.Contains(viewModel.OutThereInformation.CancelledURL))
            {
                PayView.IsVisible = false;
                viewModel.ShowFailureCommand.Execute(null);
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the hardware back press, so the user cannot leave the page
            // that way during payment.
            return true;
        }

        /// <summary>
        /// Creates the Toolbaritems and Icons for the View
        /// </summary>
        private void SetToolbarItem()
        {
            ToolbarItems.Clear();
            // Reads the binding context from Content rather than from the page itself.
            ToolbarItems.Add(new ToolbarItem("Refresh", "icon_reload", () => { ((PayUViewModel) Content.BindingContext).ReloadCommand.Execute(null); }, ToolbarItemOrder.Default, 0));
        }

    }
}
