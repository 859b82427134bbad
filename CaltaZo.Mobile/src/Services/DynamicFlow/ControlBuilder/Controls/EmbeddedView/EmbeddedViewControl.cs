/*
 * Flow control that renders one outlined button. Tapping the button opens an embedded web page
 * through ShowWebView. ShowWebView records an analytics event and resolves the start, continue and
 * cancel URLs from metadata or from the shared data model. It builds continue and cancel commands
 * that write configured values back into that model, then navigates to the EmbeddedWebView page
 * with all of these as parameters. If navigation fails, it shows an error and returns false.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers.Resources;
using CaltaZo.Mobile.Services.ServiceHelpers;
using Prism.Navigation;
using ScreenDriver.Xamarin.Models.Enums;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls.EmbeddedView
{
    public class EmbeddedViewControl : FlowControlBase
    {
        public EmbeddedViewControl(IEnumerable<Type> validatorTypes)
            : base(validatorTypes)
        { }

        public override async Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            // The metadata is read once per built view and captured by the click handler below.
            var metadata = GetMetadata<EmbeddedViewMetadata>();

            var viewTermsButton = new OUTGradientButton
            {
                Text = metadata.ViewButtonText,
                Style = BaseStyleResourceHelper.GetResource<Style>(ControlStyles.SecondaryButtonOutline),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.End,
                Padding = ControlStyles.ButtonPadding,
                Margin = new Thickness(30, 0, 30, 0)
            };

            viewTermsButton.Clicked += async (sender, e) =>
            {
                await ShowWebView(_dataModel, services, command, metadata);
            };

            // Only satisfies the async signature; nothing is awaited.
            await Task.CompletedTask;
            return viewTermsButton;
        }

        public static async Task<bool> ShowWebView(ObservableDictionary<string, object> dataModel,
            ServiceProvider services, ICommand continueCommand, EmbeddedViewMetadata metadata,
            ICommand cancelCommand = null)
        {
            // Track analytic event
            services.AnalyticsService.TrackEvent("Embedded view opened", new Dictionary<string, object>()
            {
                {"flowname", services.Source },
                {"name", metadata.ViewTitle },
            });

            // An explicit StartUrl wins. Otherwise the value at StartUrlModelPath is converted
            // with ToString, which needs a non-null value there.
            string startUrl = metadata.StartUrl ?? dataModel[metadata.StartUrlModelPath].ToString();

            // The order is the explicit ContinueUrl, then the model value when the path is
            // non-empty and present, then null.
            string continueUrl = metadata.ContinueUrl ??
                (!string.IsNullOrEmpty(metadata.ContinueUrlModelPath) &&
                dataModel.ContainsKey(metadata.ContinueUrlModelPath)
                    ? dataModel[metadata.ContinueUrlModelPath].ToString()
                    : null);

            // The cancel URL is resolved in the same order as the continue URL.
            string cancelUrl = metadata.CancelUrl ??
                (!string.IsNullOrEmpty(metadata.CancelUrlModelPath) &&
                dataModel.ContainsKey(metadata.CancelUrlModelPath)
                    ? dataModel[metadata.CancelUrlModelPath].ToString()
                    : null);

            bool hideCloseButton = metadata.HideCloseButton;

            // The web view page supplies its navigation service when it runs this command. The
            // order is: record the continue value, run the flow's continue command, then go back
            // to close the web view.
            AsyncCommand<INavigationService> continueCommandForThisView = new AsyncCommand<INavigationService>
            (async (navService) =>
            {
                // Set the form value
                if (!string.IsNullOrWhiteSpace(metadata.ContinueModelPath))
                    dataModel[metadata.ContinueModelPath] = metadata.ContinueModelValue;
                continueCommand.Execute(null);
                // Close webview
                await navService.GoBackAsync();
            });

            // Unlike continue, cancel does not navigate back. It only records the cancel value and
            // runs the optional cancel command.
            AsyncCommand<INavigationService> cancelCommandForThisView = new AsyncCommand<INavigationService>
            (navService =>
            {
                if (!string.IsNullOrWhiteSpace(metadata.CancelModelPath))
                    dataModel[metadata.CancelModelPath] = metadata.CancelModelValue;
                cancelCommand?.Execute(null);
                return Task.CompletedTask;
            });

            // The EmbeddedWebView page reads these keys. ShowCloseIcon is the inverse of the
            // metadata's HideCloseButton.
            var navigationParameters = new NavigationParameters
            {
                { "ContinueButtonText", metadata.ContinueButtonText },
                { "ContinueCommand", continueCommandForThisView },
                { "CancelCommand", cancelCommandForThisView},
                { "CancelValue", metadata.CancelModelValue},
                { "Title", metadata.ViewTitle },
                { "StartUrl", startUrl },
                { "ContinueUrl", continueUrl },
                { "CancelUrl", cancelUrl },
                { "ContinueValue", metadata.ContinueModelValue },
                { "Parent", services.Source },
                { "ShowCloseIcon", !hideCloseButton },
            };

            var navResult = await services.NavigationService.NavigateAsync("EmbeddedWebView", navigationParameters, true, true);
            // On failure the error is shown with Pop behaviour and false is returned. True means
            // only that the page opened, not that the user continued.
            if (!navResult.Success)
            {
                await services.NavigationService.ShowErrorAsync(
                    navResult.Exception,
                    "Open terms button Tapped",
                    "Your request could not be completed. Please try again.",
                    null,
                    PageBehaviour.Pop);

                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
