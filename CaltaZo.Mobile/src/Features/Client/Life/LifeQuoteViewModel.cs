/*
 * Collects the inputs for a life insurance quote, turns them into a premium request, and shows the
 * result. Each form field is held as a string and checked by data-annotation attributes. The
 * contact fields are prefilled from the user service and the stored username.
 * LifeQuoteRequestAsync validates the form, then GetLifeQuotePremiumAndMessageNumber registers a
 * lead and fetches the monthly premium. The premium and the lead's message number are passed to
 * LifeQuoteConfirmationView. A lead conflict is shown as a thank-you message rather than an error.
 * RequestCallBack skips the calculation and opens QuoteMeView with life cover preselected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Client.Quotes;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.DataAnnotations;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Leads;
using CaltaZo.Mobile.Services.Api.LifeQuote;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.Life
{
    public class LifeQuoteViewModel : BaseViewModel, IInitialize
    {
        /// <summary>
        /// Numeric inputs are kept as text because entries bind to strings; they are parsed only
        /// after validation has passed.
        /// </summary>
        private string _lifeCoverAmount;
        private string _annualIncome;
        private string _emailAddress;
        private string _mobileNumber;
        private string _mobilePrefix;
        private string _height;
        private string _weight;
        private string _age;
        private PickerSource _selectedEducation;
        private PickerSource _selectedGender;
        private DateTime _calculationDate;
        private bool _isSmoker;
        
        private readonly INavigationService _navigationService;
        private readonly ILifeQuoteService _lifeQuoteService;
        private readonly IAnalyticsService _analyticsService;
        private readonly ILeadsService _leadsService;
        private readonly UserService _userService;

        /// <summary>
        /// The gender lookup key is passed unchanged into the request's Gender field.
        /// </summary>
        public IList<PickerSource> GenderSource { get; } =
            LifeQuoteLookups.Gender.Select(gender => new PickerSource { Key = gender.Key, DisplayValue = gender.Value }).ToList();
        
        /// <summary>
        /// Education keys are turned into strings for the picker and parsed back with int.Parse
        /// when the request is built.
        /// </summary>
        public IList<PickerSource> EducationSource { get; } =
            LifeQuoteLookups.Education.Select(education => new PickerSource { Key = education.Key.ToString(), DisplayValue = education.Value }).ToList();
        
        public ICommand LifeQuoteRequestCommand { get; }
        public ICommand RequestCallBackCommand { get; }
        
        public LifeQuoteViewModel(
            ILifeQuoteService lifeQuoteService,
            UserService userService,
            ILocalAppSettings localAppSettings,
            IAnalyticsService analyticsService,
            ILeadsService leadsService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _lifeQuoteService = lifeQuoteService;
            _leadsService = leadsService;
            _userService = userService;

            // Contact details are prefilled so the user only has to correct them. The email comes
            // from the stored login username.
            MobilePrefix = _userService.MobilePrefix;
            MobileNumber = _userService.MobileNumber;
            EmailAddress = localAppSettings.Username;
            // Captured once, when the view model is created. It becomes the request's
            // EffectiveDate and is not refreshed if the page stays open.
            CalculationDate = DateTime.Now;
            
            LifeQuoteRequestCommand = new AsyncCommand(LifeQuoteRequestAsync);
            RequestCallBackCommand = new AsyncCommand(RequestCallBack);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // The analytics source is taken from the "NavigationSource" parameter supplied by the
            // page that opened this one.
            _analyticsService.TrackEvent("life_quote_view", new Dictionary<string, object>
            {
                {"source", parameters.GetValue<string>("NavigationSource")}
            });
        }

        /// <summary>
        /// This is a plain property that raises no change notification, unlike the form fields
        /// below.
        /// </summary>
        public DateTime CalculationDate
        {
            get => _calculationDate;
            set => _calculationDate = value;
        }

        /// <summary>
        /// The range 18 to 64 given to TryParseRange also guards the int.Parse of Age in the
        /// request.
        /// </summary>
        [TryParseRange(18, 64, ErrorMessage = "Please enter a valid age between {1} - {2} years")]
        [Required(ErrorMessage = "Age is required")]
        public string Age
        {
            get => _age;
            set => SetProperty(ref _age, value);
        }
        
        /// <summary>
        /// The range starts at zero, so negative incomes fail validation before decimal.Parse runs.
        /// </summary>
        [Required(ErrorMessage = "Annual income is required")]
        [TryParseRange(0, int.MaxValue, ErrorMessage = "Please enter a valid number")]
        public string AnnualIncome
        {
            get => _annualIncome;
            set => SetProperty(ref _annualIncome, value);
        }
        
        public bool IsSmoker
        {
            get => _isSmoker;
            set => SetProperty(ref _isSmoker, value);
        }
        
        /// <summary>
        /// Height is entered in centimetres and divided by 100 for the request, so 175 becomes
        /// 1.75.
        /// </summary>
        [TryParseRange(70, 270, ErrorMessage = "Please enter a value between {1}cm - {2}cm")]
        [Required(ErrorMessage = "Height is required")]
        public string Height
        {
            get => _height;
            set => SetProperty(ref _height, value);
        }
        
        /// <summary>
        /// Weight is sent unconverted, in the kilogram units the error message names.
        /// </summary>
        [TryParseRange(30, 500, ErrorMessage = "Please enter a value between {1}kg - {2}kg")]
        [Required(ErrorMessage = "Weight is required")]
        public string Weight
        {
            get => _weight;
            set => SetProperty(ref  _weight, value);
        }
        
        /// <summary>
        /// The validated amount, from 200000 to 16000000, becomes the request's SumAssured.
        /// </summary>
        [Required(ErrorMessage = "Life Cover Amount is required")]
        [TryParseRange(200000, 16000000, ErrorMessage = "Please enter an amount between R{1} - R{2}")]
        public string LifeCoverAmount
        {
            get => _lifeCoverAmount;
            set => SetProperty(ref _lifeCoverAmount, value);
        }
        
        /// <summary>
        /// Required ensures a gender was picked, because the request reads SelectedGender.Key
        /// without a null check.
        /// </summary>
        [Required(ErrorMessage = "Please select a gender")]
        public PickerSource SelectedGender
        {
            get => _selectedGender;
            set => SetProperty(ref _selectedGender, value);
        }
        
        /// <summary>
        /// Required ensures an education level was picked, because the request parses
        /// SelectedEducation.Key without a null check.
        /// </summary>
        [Required(ErrorMessage = "Please select education level")]
        public PickerSource SelectedEducation
        {
            get => _selectedEducation;
            set => SetProperty(ref _selectedEducation, value);
        }
        
        [Required(ErrorMessage = "A mobile number is required.")]
        [MobileNumber(ErrorMessage = "A valid mobile number is required")]
        public string MobileNumber
        {
            get => _mobileNumber;
            set => SetProperty(ref _mobileNumber, value);
        }
        
        /// <summary>
        /// EmailAddress and MobileNumber are sent with the lead, not the premium request.
        /// </summary>
        [Framework.DataAnnotations.EmailAddress]
        [Required(ErrorMessage = "An email address is required")]
        public string EmailAddress
        {
            get => _emailAddress;
            set => SetProperty(ref _emailAddress, value);
        }
        
        [Required(ErrorMessage = "A country code is required")]
        public string MobilePrefix
        {
            get => _mobilePrefix;
            set => SetProperty(ref _mobilePrefix, value);
        }
        
        private async Task LifeQuoteRequestAsync()
        {
            // Validation must pass before any parsing below runs; otherwise the method returns
            // without showing the loading indicator.
            if (!ValidateProperties())
            {
                return;
            }

            try
            {
                await ShowLoading("Calculating life insurance quote...");
                // Item1 holds the monthly premium and Item2 holds the lead's message number.
                var response = await GetLifeQuotePremiumAndMessageNumber();
               
                await _navigationService.NavigateAsync<LifeQuoteConfirmationView>(new NavigationParameters{
                    {"MonthlyPremium", response.Item1},
                    {"MessageNumber", response.Item2}
                }, false, false);
                
                // Loading is hidden only after the confirmation page has been pushed.
                await HideLoading();
                
            }
            catch (LeadsConflictException ex)
            {
                // A lead conflict is not treated as a failure. Its own message is shown under a
                // "Thank you" title.
                await HideLoading();
                await _navigationService.ShowErrorAsync(ex,"Quote",
                    "Thank you",
                    ex.Message,
                    PageBehaviour.Pop);
            }
            catch (Exception e)
            {
                // Any other failure, such as a parse error or a service error, hides loading and
                // shows a generic message.
                await HideLoading();
                await _navigationService.ShowErrorAsync(e, "Life quote", 
                    "Error calculating life insurance quote");
            }
        }

        private async Task RequestCallBack()
        {
            _analyticsService.TrackEvent("Life Quote Callback Button Tapped");
            // LifeSelected preselects life cover on the callback request page.
            await _navigationService.NavigateAsync<QuoteMeView>(new NavigationParameters{
                {"LifeSelected",true}}, false, false);
        }
        
        private async Task<Tuple<decimal, string>> GetLifeQuotePremiumAndMessageNumber()
        {
            // The request is built from the validated strings. The smoker flag maps through
            // LifeQuoteLookups.SmokingStatus, and each call gets a new CorrelationId.
            var request = new LifeQuoteRequest
            {
                EffectiveDate = CalculationDate,
                CorrelationId = Guid.NewGuid(),
                PreTaxAnnualIncome = decimal.Parse(AnnualIncome),
                HighestEducationLevel = int.Parse(SelectedEducation.Key),
                SmokingStatus = LifeQuoteLookups.SmokingStatus[IsSmoker],
                SumAssured = decimal.Parse(LifeCoverAmount),
                Gender = SelectedGender.Key,
                Age = int.Parse(Age),
                Weight = decimal.Parse(Weight),
                Height = decimal.Parse(Height)/100
            };
            
            // Decimals and the date are logged as strings, while integer and lookup values are
            // logged as they are.
            _analyticsService.TrackEvent("Life Quote", new Dictionary<string, object>
            {
                {"CalculationDate", CalculationDate.ToString()},
                {"PreTaxAnnualIncome", request.PreTaxAnnualIncome.ToString()},
                {"HighestEducationLevel", request.HighestEducationLevel},
                {"SmokingStatus", request.SmokingStatus},
                {"SumAssured", request.SumAssured.ToString()},
                {"Gender", request.Gender},
                {"Age", request.Age},
                {"Weight", request.Weight.ToString()},
                {"Height", request.Height.ToString()}
            });
            
            // Names come from the signed-in user, and the contact details come from the form.
            // UpdateDetails is false, so the lead request carries no update of the user's stored
            // details.
            var leadRequest = new RequestQuoteRequest
            {
                FirstName = _userService.FirstName,
                Surname = _userService.Surname,
                Products = new[] { "Life" },
                MobilePrefix = MobilePrefix,
                MobileNumber = MobileNumber,
                EmailAddress = EmailAddress,
                UpdateDetails = false
            };
            
            // The lead is registered before the premium is requested, so if RequestQuote throws,
            // for example with a lead conflict, no premium is fetched.
            var result = await _leadsService.RequestQuote(leadRequest);
            
            _analyticsService.TrackEvent("Request Life Quote", 
                new Dictionary<string, object>()
                {
                    {"Message Number", result.MessageNumber}
                }
            );
            // The premium is fetched last, and the message number from the lead is returned
            // alongside it.
            var premium = await _lifeQuoteService.GetQuote(request);
            return new Tuple<decimal, string>(premium.MonthlyPremium, result.MessageNumber);
        }
    }
}
