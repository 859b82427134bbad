/*
 * Holds the bindable icon, heading, description and banking-card flag for one profile menu row,
 * plus commands its creator assigns. ProfileUpdateEvent is a Prism event that carries no payload.
 */
using Prism.Events;
using Prism.Mvvm;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.Profile
{
    public class ProfileMenuItemViewModel : BindableBase
    {
        private string _icon;
        private string  _heading;
        private string _description;
        private bool _isBankingCard;

        /// <summary>
        /// These commands have public setters and are left null by the constructor, so whoever
        /// builds the item assigns the ones that apply.
        /// </summary>
        public ICommand CustomCommand { get; set; }
        public ICommand ViewOrEditCommand { get; set; }
        public ICommand AddNewBankCommand { get; set; }

        public string Icon
        {
            get => _icon;
            // SetProperty raises a change notification only when the value actually changes.
            set => SetProperty(ref _icon, value);
        }

        public string Heading
        {
            get => _heading;
            set => SetProperty(ref _heading, value);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public bool IsBankingCard
        {
            get => _isBankingCard;
            set => SetProperty(ref _isBankingCard, value);
        }

        public ProfileMenuItemViewModel() { }
    }

    public class ProfileUpdateEvent : PubSubEvent { }
}
