/*
 * Code-behind for a page hosting a web view: it records a screen view when the page appears and
 * passes each navigation URL to the bound view model. When the URL marks the end of the embedded
 * flow, it also shows a loading indicator and hides the web view.
 */
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Assist.Sales
{
	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public partial class SalesEmbeddedView : ContentPage
	{
		private readonly IAnalyticsService _analyticsService;
		public SalesEmbeddedView(IAnalyticsService analyticsService)
		{
			InitializeComponent();
			_analyticsService = analyticsService;
		}

		protected override void OnAppearing()
		{
			_analyticsService.TrackScreen(Title + " Screen", GetType());
		}

		private async void WebView_OnNavigating(object sender, WebNavigatingEventArgs e)
		{
			// Blank pages carry no flow state, so both handlers ignore them before reading the
			// binding context.
			if (string.Equals(e.Url, "about:blank"))
				return;

			var viewModel = (SalesEmbeddedViewModel)BindingContext;

			if (e.Url.Contains("mw-successful-acceptance") ||
				e.Url.Contains("mw-successful-cancellation") ||
				e.Url.Contains("mw-error") || e.Url == AppSettings.PortalBaseUrl)
			{
				// The loader is shown and the web view hidden before PageLoaded runs, so the final
				// page is not left visible while the view model navigates away.
				await viewModel.StartLoading();
				WebView.IsVisible = false;
			}

			await viewModel.PageLoaded(e.Url);
		}

		private async void WebView_OnNavigated(object sender, WebNavigatedEventArgs e)
		{
			if (string.Equals(e.Url, "about:blank"))
				return;

			var viewModel = (SalesEmbeddedViewModel)BindingContext;
			if (viewModel != null)
			{
				await viewModel.PageLoaded(e.Url);
			}
		}
	}
}
