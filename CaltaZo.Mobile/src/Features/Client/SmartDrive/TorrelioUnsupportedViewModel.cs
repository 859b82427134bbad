/*
 * Supplies fixed "coming soon" text and a tab icon that follows the selection state, for a
 * SmartDrive page on devices where the feature is unavailable.
 */
using CaltaZo.Mobile.Controls.TabPage;
using CaltaZo.Mobile.Framework.Base;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.SmartDrive
{
    public class TorrelioUnsupportedViewModel : BaseViewModel, IIconChange
    {
        public string Heading => "Coming soon!";

        public string Message => "SmartDrive isn't currently available for Galvorio TORRELIO devices. We are working on making this available to you soon.";

        private bool _isSelected;

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // CurrentIcon is computed and raises no notification of its own, so the icon only
                // updates because a change reported by SetProperty raises it here.
                if (SetProperty(ref _isSelected, value))
                {
                    RaisePropertyChanged(nameof(CurrentIcon));
                }
            }
        }

        /// <summary>
        /// IsSelected true gives icon_smartdrive_selected.png; false, the default, gives the
        /// unselected icon.
        /// </summary>
        public string CurrentIcon => IsSelected ? SelectedIcon : UnselectedIcon;

        public string SelectedIcon => "icon_smartdrive_selected.png";

        public string UnselectedIcon => "icon_smartdrive_unselected.png";

        /// <summary>
        /// popupNavigation only goes to the base class.
        /// </summary>
        public TorrelioUnsupportedViewModel(IPopupNavigation popupNavigation) : base(popupNavigation)
        {

        }
    }
}
