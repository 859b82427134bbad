/*
 * Holds the home page header state and the SmartDrive tab icon pair, and every setter raises
 * change notifications through SetProperty. CurrentIcon has no backing field and is derived from
 * IsSelected.
 */
using CaltaZo.Mobile.Controls.TabPage;
using CaltaZo.Mobile.Framework.Base;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client
{
    public class HomeViewModel : BaseViewModel, IIconChange
    {
        private string _title;
        private Thickness _padding;
        private bool _isVisible;
        private string _selectedIcon;
        private string _unselectedIcon;
        private bool _isSelected;

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public Thickness Padding
        {
            get => _padding;
            set => SetProperty(ref _padding, value);
        }

        public bool IsVisible
        {
            get => _isVisible;
            set => SetProperty(ref _isVisible, value);
        }

        public bool IsSelected
        {
            get => _isSelected; set
            {
                // CurrentIcon is re-raised only when SetProperty reports that IsSelected changed.
                // Changing SelectedIcon or UnselectedIcon alone raises no CurrentIcon
                // notification.
                if (SetProperty(ref _isSelected, value))
                    RaisePropertyChanged(nameof(CurrentIcon));
            }
        }

        public string SelectedIcon
        {
            get => _selectedIcon;
            set => SetProperty(ref _selectedIcon, value);
        }

        public string UnselectedIcon
        {
            get => _unselectedIcon;
            set => SetProperty(ref _unselectedIcon, value);
        }

        public string CurrentIcon
        {
            // Example: with the default icons, IsSelected false gives
            // icon_smartdrive_unselected.png.
            get => IsSelected
                ? SelectedIcon
                : UnselectedIcon;
        }

        public HomeViewModel(IPopupNavigation popupNavigation)
            : base(popupNavigation)
        {
            // Seeding both icons makes CurrentIcon non-null from construction.
            SelectedIcon = MenuIcons.SmartDrive;
            UnselectedIcon = MenuIcons.SmartDriveOutlined;
        }
    }
}
