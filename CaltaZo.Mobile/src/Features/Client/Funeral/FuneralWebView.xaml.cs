/*
 * Hosts the funeral quote web page. Every URL the page starts to load is sent to the view model's
 * EvaluateUrlCommand. Phone links and links meant for the device browser are stopped inside the
 * web view. After each page finishes loading, the user's details are pushed into the page through
 * JavaScript.
 */
using System;
using CaltaZo.Mobile.Services.Analytics;
using Serilog;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Funeral
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public partial class FuneralWebView : ContentPage    
	{
		private readonly IAnalyticsService _analyticsService;
		
		public FuneralWebView(IAnalyticsService analyticsService)
		{
			_analyticsService = analyticsService;
			InitializeComponent();
			SetToolbarItem();


			OUTView.Navigating += OUTView_Navigating;
			OUTView.Navigated += OUTView_Navigated;
		}

		protected override void OnAppearing()
		{
			_analyticsService.TrackScreen("Funeral Web View Screen", GetType());
		}

		private void OUTView_Navigating(object sender, WebNavigatingEventArgs e)
		{
			if (e == null)
			{
				return;
			}

			// The cast assumes the content's binding context is a FuneralWebViewModel; any other
			// type throws InvalidCastException here.
			var vm = (FuneralWebViewModel)Content.BindingContext;
			vm.EvaluateUrlCommand.Execute(e.Url);
			// EvaluateUrl already hands these URLs to the device launcher, so cancelling keeps the
			// web view from loading them as well.
			if (vm.OpenInDeviceBrowser(e.Url) || e.Url.StartsWith("tel:", StringComparison.OrdinalIgnoreCase))
			{
				e.Cancel = true;
			}
		}

		private async void OUTView_Navigated(object sender, WebNavigatedEventArgs e)
		{
			try
			{
				var vm = (FuneralWebViewModel)Content.BindingContext;
				// This runs after every completed navigation, so each new page of the flow
				// receives the user's details.
				await OUTView.EvaluateJavaScriptAsync(vm.SetUserDetailsScript);
			}
			catch (Exception exception)
			{
				// Errors are logged here, because an exception escaping an async void handler
				// would not be observed by any caller.
				Log.Error(exception, "Funeral Quote web view");
			}
		}
		
		private void SetToolbarItem()
		{
			// The toolbar is cleared before adding, so only one Refresh item exists.
			ToolbarItems.Clear();
			ToolbarItems.Add(
			new ToolbarItem("Refresh",
			                "icon_reload",
			                () => { ((FuneralWebViewModel)Content.BindingContext).ReloadCommand.Execute(null); }));			
		}
	}
}
