using System.Windows.Input;
using CaltaZo.Mobile.Controls.TabPage;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Telematics;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.Unsupported
{
    /// <summary>
    /// The SmartDrive tab on a device the telematics library does not support, worded by the
    /// library's reason. Only an old Google Play services can be fixed on the device, so only then
    /// is its store page offered.
    /// </summary>
    public class UnsupportedViewModel : BaseViewModel, IIconChange
    {
        private readonly TelematicsService _telematicsService;
        private bool _isSelected;

        public UnsupportedViewModel(TelematicsService telematicsService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _telematicsService = telematicsService;

            FixCommand = new AsyncCommand(() => Launcher.OpenAsync(AppSettings.AppInformation.PlayServicesStoreUrl));
        }

        public string Heading => "SmartDrive is not available";

        public string Message
        {
            get
            {
                switch (_telematicsService.UnsupportedReason)
                {
                    case UnsupportedReason.OSVersion:
                        return "SmartDrive needs a newer version of your phone's operating system.";
                    case UnsupportedReason.PlayServicesVersion:
                        return "SmartDrive needs a newer version of Google Play services.";
                    default:
                        return "Unfortunately SmartDrive isn't supported on your device.";
                }
            }
        }

        public string FixCommandText => "Update Google Play services";

        public bool FixCommandVisible => _telematicsService.UnsupportedReason == UnsupportedReason.PlayServicesVersion;

        public ICommand FixCommand { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (SetProperty(ref _isSelected, value))
                {
                    RaisePropertyChanged(nameof(CurrentIcon));
                }
            }
        }

        public string CurrentIcon => IsSelected ? SelectedIcon : UnselectedIcon;

        public string SelectedIcon => "icon_smartdrive_selected.png";

        public string UnselectedIcon => "icon_smartdrive_unselected.png";
    }
}
