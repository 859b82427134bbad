using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident;
using CaltaZo.Mobile.Services.User;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    /// <summary>
    /// Last capture step of a vehicle accident claim: who to contact about the claim, the user or
    /// someone else, then on to the claim summary.
    /// </summary>
    public class VehicleIncidentContactPersonViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly UserService _userService;
        private VehicleAccidentClaimSubmitRequest _vehicleIncident;
        private string _hasMadeSelection;
        private bool _isMyself;
        private bool _isSomeoneElse;
        private string _myselfContactNumber;
        private string _myselfEmail;
        private string _otherFirstName;
        private string _otherLastName;
        private string _otherContactNumber;
        private string _otherEmail;

        public VehicleIncidentContactPersonViewModel(INavigationService navigationService, UserService userService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _userService = userService;

            MyselfCommand = new Command(() => SelectContact(true));
            SomeoneElseCommand = new Command(() => SelectContact(false));
            BackCommand = new AsyncCommand(() => _navigationService.GoBackAsync());
            ContinueCommand = new AsyncCommand(Continue);
            CallCaltazo = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(true,
                _vehicleIncident?.Risks?.FirstOrDefault()?.RiskKey?.IsNamibianPolicy() ?? false));
        }

        public ICommand MyselfCommand { get; }
        public ICommand SomeoneElseCommand { get; }
        public ICommand BackCommand { get; }
        public ICommand ContinueCommand { get; }
        public ICommand CallCaltazo { get; }

        [Required(ErrorMessage = "Please select an option.")]
        public string HasMadeSelection
        {
            get => _hasMadeSelection;
            set => SetProperty(ref _hasMadeSelection, value);
        }

        public bool IsMyself
        {
            get => _isMyself;
            set => SetProperty(ref _isMyself, value);
        }

        public bool IsSomeoneElse
        {
            get => _isSomeoneElse;
            set => SetProperty(ref _isSomeoneElse, value);
        }

        [RequiredIf(nameof(IsMyself), true, ErrorMessage = "A contact number is required.")]
        [MobileNumber]
        public string MyselfContactNumber
        {
            get => _myselfContactNumber;
            set => SetProperty(ref _myselfContactNumber, value);
        }

        public string MyselfEmail
        {
            get => _myselfEmail;
            set => SetProperty(ref _myselfEmail, value);
        }

        [RequiredIf(nameof(IsSomeoneElse), true, ErrorMessage = "A first name is required.")]
        public string OtherFirstName
        {
            get => _otherFirstName;
            set => SetProperty(ref _otherFirstName, value);
        }

        [RequiredIf(nameof(IsSomeoneElse), true, ErrorMessage = "A last name is required.")]
        public string OtherLastName
        {
            get => _otherLastName;
            set => SetProperty(ref _otherLastName, value);
        }

        [RequiredIf(nameof(IsSomeoneElse), true, ErrorMessage = "A contact number is required.")]
        [MobileNumber]
        public string OtherContactNumber
        {
            get => _otherContactNumber;
            set => SetProperty(ref _otherContactNumber, value);
        }

        public string OtherEmail
        {
            get => _otherEmail;
            set => SetProperty(ref _otherEmail, value);
        }

        public void Initialize(INavigationParameters parameters)
        {
            _vehicleIncident = parameters?.GetValue<VehicleAccidentClaimSubmitRequest>("VIModel");
            // The user's own number is offered; they may change it.
            MyselfContactNumber = _userService.MobileNumber;
        }

        private void SelectContact(bool myself)
        {
            IsMyself = myself;
            IsSomeoneElse = !myself;
            HasMadeSelection = "true";
            ClearPropertyError(nameof(HasMadeSelection));
        }

        private async Task Continue()
        {
            // Only the fields of the chosen contact are checked.
            if (!ValidateProperties())
            {
                return;
            }

            await _navigationService.NavigateAsync<VehicleIncidentSubmitClaimView>(new NavigationParameters
            {
                { "VIModel", _vehicleIncident }
            });
        }
    }
}
