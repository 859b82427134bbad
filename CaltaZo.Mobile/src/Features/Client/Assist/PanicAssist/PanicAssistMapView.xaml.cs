using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using CaltaZo.Mobile.Controls.Aura.Map;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PanicAssistMapView : ContentPage
    {
        private PanicAssistMapPin _responderPin;

        public PanicAssistMapView()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext is not PanicAssistMapViewModel viewModel)
                return;

            viewModel.UserLocationsUpdated += (sender, args) =>
                Map.MoveToRegion(MapSpan.FromCenterAndRadius(
                    new Position(args.UserLocation.Latitude, args.UserLocation.Longitude), Distance.FromKilometers(1)));
            viewModel.ResponderLocationsUpdated += (sender, args) => ShowResponder(args);
        }

        /// <summary>
        /// One pin follows the responder; a location the map cannot read is skipped.
        /// </summary>
        private void ShowResponder(ResponderLocationsUpdatedEventArgs args)
        {
            if (!double.TryParse(args.ResponderLocation?.Latitude, NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude)
                || !double.TryParse(args.ResponderLocation?.Longitude, NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude))
                return;

            if (_responderPin == null)
            {
                _responderPin = new PanicAssistMapPin { Label = "Responder", Image = "icon_pa_armed" };
                Map.PanicAssistMapPins.Add(_responderPin);
            }

            _responderPin.Position = new Position(latitude, longitude);
            _responderPin.Address = args.ResponderETA;
        }

        protected override bool OnBackButtonPressed()
        {
            // The call-out is left through cancel or done, not the hardware back button.
            return true;
        }
    }
}
