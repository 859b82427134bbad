using CaltaZo.Mobile.Controls.TabPage;
using CaltaZo.Mobile.Framework.Base;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.Unsupported
{
    /// <summary>
    /// The SmartDrive tab on a device the telematics library does not support. Nothing on the
    /// device can change that, so no fix is offered.
    /// </summary>
    public class UnsupportedViewModel : BaseViewModel, IIconChange
    {
        private bool _isSelected;

        public UnsupportedViewModel(IPopupNavigation popupNavigation) : base(popupNavigation)
        {
        }

        public string Heading => "SmartDrive is not available";

        public string Message => "Unfortunately SmartDrive isn't supported on your device.";

        public bool FixCommandVisible => false;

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
