/*
 * A view model for a quote request form. The constructor prefills the contact fields from the user
 * service and the local settings. Three boolean product flags all read and write one shared string
 * set. Submitting first checks the fields, then sends a quote request to the leads service,
 * records an analytics event and opens the success page with the returned reference number. A
 * conflict from the leads service also opens the success page, showing the service's message. Any
 * other failure shows an error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Leads;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using CaltaZo.Mobile.Validation;
using Prism.Commands;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using EmailAddressAttribute = CaltaZo.Mobile.Framework.DataAnnotations.EmailAddress;

namespace CaltaZo.Mobile.Features.Client.Quotes
{
    public class QuoteMeViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly ILeadsService _contactUsService;
        private readonly PolicyService _policyService;
        private string _mobileNumber;
        private string _mobilePrefix;
        private string _emailAddress;
        private string _surname;
        private string _name;
        private readonly ICommand _submitRequestCommand;
        /// <summary>
        /// Holds the chosen product keys "Personal", "Business" and "Life". Being a set, adding a
        /// key that is already present keeps a single entry. This same instance is passed as
        /// Products in the quote request.
        /// </summary>
        private readonly HashSet<string> _products;

        public QuoteMeViewModel(
            UserService userService, 
            ILocalAppSettings localAppSettings,
            PolicyService policyService,
            ILeadsService contactUsService, 
            IAnalyticsService analyticsService, 
            INavigationService navigationService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _submitRequestCommand = new AsyncCommand(SubmitRequest);
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _contactUsService = contactUsService;
            _products = new HashSet<string>();
            _policyService = policyService;
            MobileNumber = userService.MobileNumber;
            // Falls back to the prefix "27" when the user has no stored prefix, whether it is null
            // or empty.
            MobilePrefix = string.IsNullOrEmpty(userService.MobilePrefix) ? "27" : userService.MobilePrefix;
            // The email field starts from the stored login username, not from the user service.
            EmailAddress = localAppSettings.Username;
            Surname = userService.Surname;
            Name = userService.FirstName;
        }

        /// <summary>
        /// Runs after construction. It sets the three product flags from the navigation parameters,
        /// so their setters fill Products with the choices made on the previous page.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Quote Me Form", "Contact Me");
            BusinessInsuranceSelected = parameters.GetValue<bool>("BusinessSelected");
            CarAndHomeSelected = parameters.GetValue<bool>("PersonalSelected");
            LifeInsuranceSelected = parameters.GetValue<bool>("LifeSelected");
        }

        [CannotBeEmpty(ErrorMessage = "Please select a product")]
        public HashSet<string> Products => _products;

        [Required(ErrorMessage = "Name is required")]
        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        [Required(ErrorMessage = "Surname is required")]
        public string Surname
        {
            get => _surname;
            set => SetProperty(ref _surname, value);
        }

        [Required(ErrorMessage = "A mobile number is required")]
        [MobileNumber(ErrorMessage = "A valid mobile number is required")]
        public string MobileNumber
        {
            get => _mobileNumber;
            set => SetProperty(ref _mobileNumber, value);
        }

        [Required(ErrorMessage = "A country code is required")]
        public string MobilePrefix
        {
            get => _mobilePrefix;
            set => SetProperty(ref _mobilePrefix, value);
        }

        [Required(ErrorMessage = "An email address is required")]
        [EmailAddress]
        public string EmailAddress
        {
            get => _emailAddress;
            set => SetProperty(ref _emailAddress, value);
        }

        /// <summary>
        /// Maps to the "Personal" key. The getter only checks whether the set contains the key, so
        /// this flag and Products cannot disagree.
        /// </summary>
        public bool CarAndHomeSelected
        {
            get => Products.Contains("Personal");
            set
            {
                // Setting false removes the key and setting true adds it, and both are harmless
                // when the key is already absent or present. The change notification is raised
                // even when nothing changed.
                if (false == value)
                {
                    Products.Remove("Personal");
                }
                else
                {
                    Products.Add("Personal");
                }

                RaisePropertyChanged(nameof(CarAndHomeSelected));
            }
        }

        public bool BusinessInsuranceSelected
        {
            get => Products.Contains("Business");
            set
            {
                if (false == value)
                {
                    Products.Remove("Business");
                }
                else
                {
                    Products.Add("Business");
                }

                RaisePropertyChanged(nameof(BusinessInsuranceSelected));
            }
        }

        public bool LifeInsuranceSelected
        {
            get => Products.Contains("Life");
            set
            {
                if (false == value)
                {
                    Products.Remove("Life");
                }
                else
                {
                    Products.Add("Life");
                }

                RaisePropertyChanged(nameof(LifeInsuranceSelected));
            }
        }

        /// <summary>
        /// Worked out from the policy service each time it is read. Nothing here raises a change
        /// notification for it.
        /// </summary>
        public bool IsLifeVisible => !_policyService.ContainsNamibianPolicy;

        public ICommand SubmitRequestCommand => _submitRequestCommand;

        /// <summary>
        /// Returns straight away when ValidateProperties fails, so no loading indicator is shown
        /// and no request is sent.
        /// </summary>
        private async Task SubmitRequest()
        {
            if (!ValidateProperties())
            {
                return;
            }

            try
            {
                await ShowLoading("Requesting...");
                // A null email is sent as an empty string. UpdateDetails is always false here.
                var request = new RequestQuoteRequest
                {
                    FirstName = Name,
                    Surname = Surname,
                    Products = Products,
                    MobilePrefix = MobilePrefix,
                    MobileNumber = MobileNumber,
                    EmailAddress = EmailAddress ?? "",
                    UpdateDetails = false
                };

                // If this call throws, the analytics event and the navigation below are skipped,
                // and control passes to one of the catch blocks.
                var result = await _contactUsService.RequestQuote(request);
                await HideLoading();
                // Logged only after a successful call, so the analytics event always carries a
                // message number. The flags are read back from Products at this point.
                _analyticsService.TrackEvent("Quote Me", new Dictionary<string, object>()
                {
                    {"Car and Home", CarAndHomeSelected},
                    {"Business", BusinessInsuranceSelected},
                    {"Life", LifeInsuranceSelected},
                    {"Message Number", result.MessageNumber},
                });

                // The reference number shown on the success page is the message number returned by
                // the service.
                await _navigationService.NavigateAsync<SuccessView>(
                    new NavigationParameters {
                        {"ReferenceNumber", result.MessageNumber}, 
                        {"Heading", "Thank you"},
                        {"Message", "Your request has been sent. An CaltaZo consultant will contact you shortly."}
                    });

            }
            catch (LeadsConflictException exception)
            {
                // The loading indicator must be hidden on every path that showed it, which
                // includes both catch blocks. For a conflict, the success page opens with no
                // reference number and uses the exception's message as its text.
                await HideLoading();


                await _navigationService.NavigateAsync<SuccessView>(
                    new NavigationParameters
                    {
                        {"Heading", "Thank you"},
                        {"Message", exception.Message}
                    });
                return;
            }
            catch (Exception exception)
            {
                // Any other exception, including a failure inside the navigation above, hides the
                // loading indicator and shows an error under the "Quote" title.
                await HideLoading();
                await _navigationService.ShowErrorAsync(exception, "Quote");
            }
        }
    }
}
