/*
 * Shows a page in a WebView and reacts to its navigations: continue, cancel or failed addresses
 * run the matching close command, tel: links open the dialer, and a back button appears away from
 * the start address.
 */
using System;
using System.Globalization;
using CaltaZo.Mobile.Framework.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.ChatFlow
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EmbeddedWebView : ContentPage
	{
		EmbeddedWebViewModel ViewModel => BindingContext as EmbeddedWebViewModel;

		public EmbeddedWebView()
		{
			this.InitializeComponent();
		}

		private void WebView_OnNavigating(object sender, WebNavigatingEventArgs e)
		{
			if (string.IsNullOrEmpty(e.Url))
				return;

			// Checked before cancel and failed, so a URL matching both counts as continue.
			if (e.Url.ContainsIgnoreCase(ViewModel.ContinueUrl))
			{
				BackButton.IsVisible = false;
				ViewModel.ContinueAndCloseCommand.Execute(null);
				return;
			}
			else if (e.Url.ContainsIgnoreCase(ViewModel.CancelUrl) || e.Url.ContainsIgnoreCase(ViewModel.FailedUrl))
			{
				BackButton.IsVisible = false;
				ViewModel.CancelAndCloseCommand.Execute(null);
				return;
			}
			//check if the link is a phone number
			else if (e.Url.ToLower(CultureInfo.CurrentCulture).StartsWith("tel:"))
			{
				Launcher.OpenAsync(e.Url);
				// Cancelling keeps the WebView on its current page while the dialer opens.
				e.Cancel = true;
				return;
			}
			// Hidden for each ordinary navigation; OnNavigated shows it again if the loaded page
			// lies outside the start URL.
			BackButton.IsVisible = false;
		}

		private void Button_OnClicked(object sender, EventArgs e)
		{
			if (WebView.CanGoBack)
				WebView.GoBack();
			else
				WebView.Source = ViewModel.StartUrl;
		}

		private void WebView_OnNavigated(object sender, WebNavigatedEventArgs e)
		{
			if (!string.IsNullOrEmpty(ViewModel.StartUrl) && e.Url.IndexOf(ViewModel.StartUrl, StringComparison.OrdinalIgnoreCase) < 0)
			{
				BackButton.IsVisible = true;
			}
		}
	}
}
