/*
 * Shows a tap-to-scan card in a dynamic flow and writes the scanned barcode string into the shared
 * data model. GetView must run first, because it stores the continue command, the navigation
 * service and the typed metadata that the tap handler and the scan callback read later. Tapping
 * opens ScannerView and hands it _scanResultReceivedCommand. When the scanner runs that command
 * with a string, the control pops the scanner, stores the string at the metadata's ModelPath and
 * shows SuccessView. Continuing from SuccessView pops it and runs the flow's continue command, so
 * the flow advances only after the user confirms.
 */
using Newtonsoft.Json;
using CaltaZo.Mobile.Features.BarcodeScanner;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.ServiceHelpers;
using Prism.Navigation;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using Serilog;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using XF.Material.Forms.UI;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public class BarcodeScannerControl : FlowControlBase
    {
        /// <summary>
        /// Passed to the scanner page as OnResultReceivedCommand. It is built once in the
        /// constructor, so every scan navigation shares it.
        /// </summary>
        private readonly ICommand _scanResultReceivedCommand;
        private readonly IAnalyticsService _analyticsService;
        private ICommand _continueCommand;
        private BarcodeScannerControlMetadata _metadata;
        private INavigationService _navigationService;

        public BarcodeScannerControl(IEnumerable<Type> validatorTypes, IAnalyticsService analyticsService) : base(validatorTypes)
        {
            _analyticsService = analyticsService;
            _scanResultReceivedCommand = new Command<string>(info =>
            {
                // The scanner page is popped before PopulateScanResults pushes SuccessView, so the
                // success page sits over the flow page rather than over the scanner.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await _navigationService.GoBackAsync(null, true, false);
                    await PopulateScanResults(info);
                });
            });
        }

        public override Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            _continueCommand = command;
            _navigationService = services.NavigationService;
            // Metadata may arrive already typed or in serialized form. The serialized form is
            // deserialized and written back to the definition, so a later GetView call takes the
            // cast path instead.
            _controlDefinition.Metadata = _metadata = _controlDefinition.Metadata as BarcodeScannerControlMetadata ?? JsonConvert.DeserializeObject<BarcodeScannerControlMetadata>(_controlDefinition.Metadata.ToString());

            return Task.FromResult<View>(new Frame
            {
                HasShadow = false,
                Content = new MaterialCard
                {
                    WidthRequest = 100,
                    HeightRequest = 100,
                    Content = new StackLayout
                    {
                        Margin = new Thickness(0, 20, 0, 0),
                        HorizontalOptions = LayoutOptions.Center,
                        Children =
                        {
                            GetImageView("icon_scanner"),
                            LabelControl.GetTextLabel("Tap to Scan")
                        }
                    },
                    HorizontalOptions = LayoutOptions.Center,
                    GestureRecognizers = { GetGestureRecognizer() }
                }
            });
        }

        private View GetImageView(string imageSource)
        {
            return new Image
            {
                Source = imageSource,
                WidthRequest = 50,
                HeightRequest = 50,
                HorizontalOptions = LayoutOptions.Center
            };
        }

        private TapGestureRecognizer GetGestureRecognizer()
        {
            return new TapGestureRecognizer
            {
                Command = new AsyncCommand(async () =>
                {
                    _analyticsService.TrackEvent("tap_scan_license_disc_button");
                    // Only in Debug builds, OnCancelCommand pops the scanner and feeds a fixed
                    // literal string through PopulateScanResults, which exercises the success path
                    // without a real barcode. In other builds the parameter is null.
                    var navigationResult = await _navigationService.NavigateAsync<ScannerView>(
                        new NavigationParameters { { "TopText", "Align the red line with the license disc barcode. Scanning will happen automatically." },
                            { "OnResultReceivedCommand", _scanResultReceivedCommand }, { "OnCancelCommand", RuntimeEnvironmentHelper.CurrentRuntimeEnvironment == RuntimeEnvironment.Debug ? new AsyncCommand(async () =>
                                { await _navigationService.GoBackAsync(null, true, false);
                                    await PopulateScanResults("1111%1111%1111%1111%1111%1111%111111%11111%11111%11111%11111%11111%11111%11111%1111"); }) : null } }, true);

                    // A failed navigation is logged and shown to the user as an error page, and
                    // nothing is written to the data model.
                    if (!navigationResult.Success)
                    {
                        Log.Error("Error navigating to scanner view from BarcodeScannerControl. {@Error}", navigationResult);
                        await _navigationService.ShowErrorAsync("Scan License Disc", "Error", "Something went wrong while trying to open the scanner.", PageBehaviour.Pop);
                    }
                })
            };
        }

        /// <summary>
        /// Stores the raw scan string unparsed at ModelPath, replacing any earlier scan. It also
        /// sends the string to analytics before pushing the success page.
        /// </summary>
        private async Task PopulateScanResults(string scanString)
        {
            _dataModel[_metadata.ModelPath] = scanString;
            _analyticsService.TrackEvent("scan_vehicle_license_disc", new Dictionary<string, object> { { "barcode", scanString } });
            await _navigationService.NavigateAsync<SuccessView>(
                new NavigationParameters {
                    { "ContinueButtonText", "CONTINUE" },
                    { "PageTitle", string.Empty },
                    { "Heading", "Scan completed" },
                    { "Message", "All your vehicle details have been successfully captured from your license disc." },
                    { "HasNavigationBar", false },
                    { "OnContinue", new Func<INavigationService, Task>
                        (async navigationService =>
                            {
                                _analyticsService.TrackEvent("flow_update_cover_next_scan_success");
                                await navigationService.GoBackAsync(null, true, false);
                                // Runs only after SuccessView is popped, so the flow resumes from
                                // its own page. It uses whichever command the most recent GetView
                                // call received.
                                _continueCommand.Execute(null);
                            })
                        }
                }, true);
        }
    }
}
