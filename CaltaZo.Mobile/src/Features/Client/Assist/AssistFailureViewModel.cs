/*
 * Backs a failure screen reached by navigation. Initialize copies the location, message, title,
 * view kind and generic-error flag from the navigation parameters into bindable properties. Two
 * lazily created commands then either dial the rescue number and return to the navigation root, or
 * return to the root directly.
 */
using CaltaZo.Mobile.Framework.Base;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Features.Client.Assist
{
    public class AssistFailureViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;

        private ICommand _requestAssistanceCommand;
        private ICommand _cancelAssistanceCommand;
        private string _currentLocation;
        private string _message;
        private string _title;
        private AssistFailureViewEnum _assistFailureView;
        private bool _isGenericError;

        public AssistFailureViewModel(INavigationService navigationService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
        }


        public void Initialize(INavigationParameters parameters)
        {
            CurrentLocation = parameters.GetValue<string>(nameof(CurrentLocation));

            Message = parameters.GetValue<string>(nameof(Message));

            // Read under the key "Title" rather than the property name, so callers must pass the
            // title under that key.
            ErrorTitle = parameters.GetValue<string>("Title");

            AssistFailureView = parameters.GetValue<AssistFailureViewEnum>(nameof(AssistFailureView));

            IsGenericError = parameters.GetValue<bool>(nameof(IsGenericError));
        }



        public string CurrentLocation
        {
            get => _currentLocation;
            set => SetProperty(ref _currentLocation, value);
        }

        public string Message
        {
            get => _message;
            set => SetProperty(ref _message, value);
        }

        public string ErrorTitle
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public AssistFailureViewEnum AssistFailureView
        {
            get => _assistFailureView;
            set
            {
                // SetProperty returns true only when the value actually changed. ShowLocation is
                // computed from this field, so its change notice is raised here; without it,
                // bindings to ShowLocation would not update.
                if (SetProperty(ref _assistFailureView, value))
                    RaisePropertyChanged(nameof(ShowLocation));
            }
        }

        /// <summary>
        /// Location is shown for every view kind except Home.
        /// </summary>
        public bool ShowLocation => _assistFailureView != AssistFailureViewEnum.Home;

        public bool IsGenericError
        {
            get => _isGenericError;
            set => SetProperty(ref _isGenericError, value);
        }

        public string CallCenterNo => AppSettings.TelephoneNumbers.PhoneRescue;

        /// <summary>
        /// Created on first access and reused afterwards, so bindings get the same command instance
        /// each time.
        /// </summary>
        public ICommand RequestAssistanceCommand => _requestAssistanceCommand ?? (_requestAssistanceCommand = new AsyncCommand(OnCallOut));


        public ICommand CancelCommand => _cancelAssistanceCommand ?? (_cancelAssistanceCommand = new AsyncCommand(OnCancelAndProceed));

        private async Task OnCallOut()
        {
            // Builds a tel: URI from the configured rescue number and hands it to the platform to
            // open. The return to root waits until that launch call completes.
            var uri = new Uri(string.Format("tel:{0}", AppSettings.TelephoneNumbers.PhoneRescue));
            await Launcher.OpenAsync(uri);
            await _navigationService.GoBackToRootAsync();
        }

        private Task OnCancelAndProceed()
        {
            return _navigationService.GoBackToRootAsync();
        }
    }
}
