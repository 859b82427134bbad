using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Client.ChatFlow;
using CaltaZo.Mobile.Features.Client.Claims;
using CaltaZo.Mobile.Features.Client.Dashboard.Details.Shared;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Documents;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.DynamicFlow;
using CaltaZo.Mobile.Services.User;
using CaltaZo.Mobile.Validation;
using Newtonsoft.Json;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using ChatViewParameters = CaltaZo.Mobile.Features.ChatFlow.ChatViewParameters;

namespace CaltaZo.Mobile.Features.Client.Documents
{
    /// <summary>
    /// Get a document: a policy, one of the documents it offers, the product (and for a
    /// confirmation of cover the risk, for proof of payment the period), and who to e-mail it to.
    /// Callers may preselect the policy, document and product or risk.
    /// </summary>
    public class RequestDocumentsViewModel : BaseViewModel, IInitialize
    {
        private const string ConfirmationOfCover = "CONFIRMCOVER";
        private const string ProofOfPayment = "TAXINVOICE";

        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly PolicyService _policyService;
        private readonly IDocumentService _documentService;
        private readonly UserService _userService;
        private List<PickerSource> _policySource = new List<PickerSource>();
        private List<PickerSource> _documentTypeSource = new List<PickerSource>();
        private List<PickerSource> _productSource = new List<PickerSource>();
        private List<RiskPickerSource> _riskSource = new List<RiskPickerSource>();
        private PickerSource _selectedPolicy;
        private PickerSource _selectedDocumentType;
        private PickerSource _selectedProduct;
        private RiskPickerSource _selectedRisk;
        private DateTime _fromDate = DateTime.Today.AddMonths(-1);
        private DateTime _toDate = DateTime.Today;
        private DateTime _fromMinDate = DateTime.Today.AddYears(-1);
        private string _requestedProductKey;

        public RequestDocumentsViewModel(INavigationService navigationService, IAnalyticsService analyticsService,
            PolicyService policyService, IDocumentService documentService, UserService userService,
            IEventAggregator eventAggregator, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _policyService = policyService;
            _documentService = documentService;
            _userService = userService;

            AddRecipientCommand = new Xamarin.Forms.Command(AddRecipient);
            SubmitRequestCommand = new AsyncCommand(SubmitRequest);
            UpdateCoverDetailsCommand = new AsyncCommand(UpdateCoverDetails);

            eventAggregator.GetEvent<PolicyInformationRefreshedEvent>().Subscribe(_ => BuildPolicies(), ThreadOption.UIThread);

            AddRecipient();
            BuildPolicies();
        }

        public ICommand AddRecipientCommand { get; }
        public ICommand SubmitRequestCommand { get; }
        public ICommand UpdateCoverDetailsCommand { get; }

        public ObservableCollection<Recipient> Recipients { get; } = new ObservableCollection<Recipient>();

        public bool IsAddMoreRecipientVisible =>
            Recipients.Count < Math.Max(1, _policyService.PolicyInformation.MaximumDocumentRecipients);

        public List<PickerSource> PolicySource
        {
            get => _policySource;
            set
            {
                SetProperty(ref _policySource, value);
                RaisePropertyChanged(nameof(HasMoreThanOnePolicy));
            }
        }

        public bool HasMoreThanOnePolicy => PolicySource.Count > 1;

        [Required(ErrorMessage = "Please select a policy")]
        public PickerSource SelectedPolicy
        {
            get => _selectedPolicy;
            set
            {
                if (SetProperty(ref _selectedPolicy, value))
                {
                    BuildDocumentTypes();
                }
            }
        }

        public List<PickerSource> DocumentTypeSource
        {
            get => _documentTypeSource;
            set
            {
                SetProperty(ref _documentTypeSource, value);
                RaisePropertyChanged(nameof(IsDocumentSelectionEnabled));
            }
        }

        public bool IsDocumentSelectionEnabled => SelectedPolicy != null && DocumentTypeSource.Any();

        [Required(ErrorMessage = "Please select a document")]
        public PickerSource SelectedDocumentType
        {
            get => _selectedDocumentType;
            set
            {
                if (SetProperty(ref _selectedDocumentType, value))
                {
                    RaisePropertyChanged(nameof(IsProductTypeVisible));
                    RaisePropertyChanged(nameof(IsRisksVisible));
                    RaisePropertyChanged(nameof(IsDatesVisible));
                    BuildProducts();
                }
            }
        }

        public List<PickerSource> ProductSource
        {
            get => _productSource;
            set
            {
                SetProperty(ref _productSource, value);
                RaisePropertyChanged(nameof(HasMoreThanOneProduct));
            }
        }

        public bool HasMoreThanOneProduct => ProductSource.Count > 1;

        public bool IsProductTypeVisible => SelectedDocumentType != null;

        [RequiredIf(nameof(IsProductTypeVisible), true, ErrorMessage = "Please select a product")]
        public PickerSource SelectedProduct
        {
            get => _selectedProduct;
            set
            {
                if (SetProperty(ref _selectedProduct, value))
                {
                    BuildRisks();
                    _ = SetCollectionDates();
                }
            }
        }

        public List<RiskPickerSource> RiskSource
        {
            get => _riskSource;
            set
            {
                SetProperty(ref _riskSource, value);
                RaisePropertyChanged(nameof(HasMoreThanOneRisk));
            }
        }

        public bool HasMoreThanOneRisk => RiskSource.Count > 1;

        public bool IsRisksVisible => SelectedDocumentType?.Key == ConfirmationOfCover;

        [RequiredIf(nameof(IsRisksVisible), true, ErrorMessage = "Please select a risk")]
        public RiskPickerSource SelectedRisk
        {
            get => _selectedRisk;
            set
            {
                SetProperty(ref _selectedRisk, value);
                RaisePropertyChanged(nameof(ShouldDisplayChangeRiskStartDateSection));
            }
        }

        /// <summary>
        /// A cover that has not started yet, on a risk whose start date may change, offers to
        /// change the start date before the confirmation is sent.
        /// </summary>
        public bool ShouldDisplayChangeRiskStartDateSection =>
            IsRisksVisible && SelectedRisk != null && SelectedRisk.CanChangeStartDate && SelectedRisk.RiskStartDate > DateTime.Today;

        public bool IsDatesVisible => SelectedDocumentType?.Key == ProofOfPayment;

        public DateTime FromDate
        {
            get => _fromDate;
            set
            {
                SetProperty(ref _fromDate, value);
                RaisePropertyChanged(nameof(ToMinDate));
            }
        }

        public DateTime ToDate
        {
            get => _toDate;
            set
            {
                SetProperty(ref _toDate, value);
                RaisePropertyChanged(nameof(FromMaxDate));
            }
        }

        public DateTime FromMinDate
        {
            get => _fromMinDate;
            set => SetProperty(ref _fromMinDate, value);
        }

        public DateTime FromMaxDate => ToDate;
        public DateTime ToMinDate => FromDate;
        public DateTime ToMaxDate => DateTime.Today;

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Request Documents View", "Documents");

            var policyNumber = parameters.GetValue<string>("PolicyNumber");
            var documentType = parameters.GetValue<string>("DocumentType");
            _requestedProductKey = parameters.GetValue<string>("ProductKey");

            if (!string.IsNullOrEmpty(policyNumber))
            {
                SelectedPolicy = PolicySource.FirstOrDefault(policy => policy.Key == policyNumber) ?? SelectedPolicy;
            }

            if (!string.IsNullOrEmpty(documentType))
            {
                SelectedDocumentType = DocumentTypeSource.FirstOrDefault(document => document.Key == documentType) ?? SelectedDocumentType;
            }
        }

        private Policy GetPolicy() =>
            _policyService.PolicyInformation.Policies.FirstOrDefault(policy => policy.PolicyNumber == SelectedPolicy?.Key);

        private void BuildPolicies()
        {
            PolicySource = _policyService.PolicyInformation.Policies
                .Select(policy => new PickerSource { Key = policy.PolicyNumber, DisplayValue = policy.PolicyNumber })
                .ToList();

            var current = PolicySource.FirstOrDefault(policy => policy.Key == SelectedPolicy?.Key);
            // With a single policy there is nothing to choose.
            SelectedPolicy = current ?? (PolicySource.Count == 1 ? PolicySource[0] : null);
            RaisePropertyChanged(nameof(IsAddMoreRecipientVisible));
        }

        /// <summary>
        /// A document is offered when it names no product type, or one of the policy's products is
        /// of a type it names.
        /// </summary>
        private bool DocumentAppliesTo(DocumentType document, Product product) =>
            document.Products == null || !document.Products.Any() ||
            document.Products.Any(type => string.Equals(type.ProductType, product.InsuranceType.ToString(), StringComparison.OrdinalIgnoreCase));

        private DocumentType GetDocumentType() =>
            _policyService.PolicyInformation.Documents.FirstOrDefault(document => document.LetterType == SelectedDocumentType?.Key);

        private void BuildDocumentTypes()
        {
            var policy = GetPolicy();
            DocumentTypeSource = policy == null
                ? new List<PickerSource>()
                : _policyService.PolicyInformation.Documents
                    .Where(document => policy.Products.Any(product => DocumentAppliesTo(document, product)))
                    .Select(document => new PickerSource { Key = document.LetterType, DisplayValue = document.DocumentDescription })
                    .ToList();

            SelectedDocumentType = DocumentTypeSource.FirstOrDefault(document => document.Key == SelectedDocumentType?.Key);
            BuildProducts();
        }

        private void BuildProducts()
        {
            var policy = GetPolicy();
            var document = GetDocumentType();
            ProductSource = policy == null || document == null
                ? new List<PickerSource>()
                : policy.Products
                    .Where(product => DocumentAppliesTo(document, product))
                    .Select(product => new PickerSource { Key = product.ProductKey, DisplayValue = product.Description })
                    .ToList();

            // A product (or a risk of it) named by the caller is chosen; so is the only one.
            SelectedProduct = ProductSource.FirstOrDefault(product => product.Key == SelectedProduct?.Key)
                ?? ProductSource.FirstOrDefault(product => product.Key == _requestedProductKey)
                ?? ProductSource.FirstOrDefault(product => policy.Products.Any(p => p.ProductKey == product.Key
                    && p.Risks.Any(risk => risk.RiskKey == _requestedProductKey)))
                ?? (ProductSource.Count == 1 ? ProductSource[0] : null);
            BuildRisks();
        }

        private void BuildRisks()
        {
            var product = GetPolicy()?.Products.FirstOrDefault(p => p.ProductKey == SelectedProduct?.Key);
            RiskSource = product == null
                ? new List<RiskPickerSource>()
                : product.Risks.Select(risk => new RiskPickerSource
                {
                    Key = risk.RiskKey,
                    DisplayValue = risk.Description,
                    RiskType = risk.RiskTypeDescription,
                    RiskCode = risk.RiskCode,
                    RiskStartDate = risk.RiskStart.GetValueOrDefault(),
                    IsVehicleTypeRisk = ClaimableTypeLookups.IsVehicleTypeRisk(risk.RiskCode),
                    CanChangeStartDate = ClaimableTypeLookups.CanChangeStartDate(risk.RiskCode)
                }).ToList();

            SelectedRisk = RiskSource.FirstOrDefault(risk => risk.Key == SelectedRisk?.Key)
                ?? RiskSource.FirstOrDefault(risk => risk.Key == _requestedProductKey)
                ?? (RiskSource.Count == 1 ? RiskSource[0] : null);
        }

        /// <summary>
        /// Proof of payment can go back to the first collection on the product.
        /// </summary>
        private async Task SetCollectionDates()
        {
            if (SelectedPolicy == null || SelectedProduct == null)
            {
                return;
            }

            try
            {
                var response = await _documentService.GetCollectionDatesAsync(SelectedPolicy.Key, SelectedProduct.Key);
                var dates = (response?.CollectionDates ?? new List<string>())
                    .Select(date => DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsed) ? parsed : (DateTime?)null)
                    .Where(date => date.HasValue)
                    .Select(date => date.Value.Date)
                    .ToList();
                if (dates.Any())
                {
                    FromMinDate = dates.Min();
                    if (FromDate < FromMinDate)
                    {
                        FromDate = FromMinDate;
                    }
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "Unable to load the collection dates");
            }
        }

        private void AddRecipient()
        {
            var recipient = new Recipient { Heading = $"Recipient {Recipients.Count + 1}" };
            // The first recipient is the user.
            if (Recipients.Count == 0)
            {
                recipient.Name = $"{_userService.FirstName} {_userService.Surname}".Trim();
            }

            Recipients.Add(recipient);
            RaisePropertyChanged(nameof(IsAddMoreRecipientVisible));
        }

        private async Task SubmitRequest()
        {
            // Every recipient is checked, so each shows its own errors.
            var recipientsValid = Recipients.Select(recipient => recipient.ValidateProperties()).ToList().All(valid => valid);
            if (!ValidateProperties() || !recipientsValid)
            {
                return;
            }

            var document = GetDocumentType();
            _analyticsService.TrackEvent("request_document_submit", new Dictionary<string, object>
            {
                { "document_type", document?.LetterType },
                { "recipients", Recipients.Count }
            });

            try
            {
                await ShowLoading("Sending your document...");
                var response = await _documentService.SendClientDocumentationAsync(new DocumentRequest
                {
                    FacilityNumber = SelectedPolicy.Key,
                    DocumentType = document?.DocumentCategory,
                    LetterType = document?.LetterType,
                    RiskKey = IsRisksVisible ? SelectedRisk?.Key : SelectedProduct?.Key,
                    SelectedStartDate = IsDatesVisible ? FromDate.ToString("yyyy-MM-dd") : null,
                    SelectedEndDate = IsDatesVisible ? ToDate.ToString("yyyy-MM-dd") : null,
                    Recipients = Recipients.ToList()
                });
                await HideLoading();

                switch (response?.Status)
                {
                    case SubmissionStatus.Success:
                        await _navigationService.NavigateAsync<SuccessView>(new NavigationParameters
                        {
                            { "PageTitle", "Get a document" },
                            { "Heading", "Your document is on its way!" },
                            { "Message", response.Message ?? "We have e-mailed your document to the recipients you gave." }
                        });
                        break;
                    case SubmissionStatus.Warning:
                        await _navigationService.NavigateAsync<WarningView>(new NavigationParameters
                        {
                            { "PageTitle", "Get a document" },
                            { "Heading", "Not all documents were sent" },
                            { "Message", response.Message ?? $"We could not send the document to {string.Join(", ", response.FailedEmailAddresses ?? new List<string>())}." }
                        });
                        break;
                    default:
                        await _navigationService.ShowErrorAsync("Get a document", "Document request failed",
                            response?.Message ?? "Your request could not be completed. Please try again.");
                        break;
                }
            }
            catch (Exception ex)
            {
                await HideLoading();
                await _navigationService.ShowErrorAsync(ex, "Get a document");
            }
        }

        private async Task UpdateCoverDetails()
        {
            _analyticsService.TrackEvent("open change risk date", new Dictionary<string, object>
            {
                { "source", "request documents view" },
                { "risk_key", SelectedRisk?.Key }
            });

            await _navigationService.NavigateAsync<ChatView>(new NavigationParameters
            {
                {
                    nameof(ChatViewParameters), new ChatViewParameters
                    {
                        FlowTypes = new List<FlowType> { FlowTypeHelper.ChangeRiskStartDate },
                        ButtonText = "GET STARTED",
                        Heading = "Hello",
                        SubHeading = "I'll help update your cover details in no time at all.",
                        FlowTitle = "Update cover details",
                        MetaData = JsonConvert.SerializeObject(new ChangeRiskStartDateItem { RiskKey = SelectedRisk?.Key })
                    }
                }
            });
        }
    }
}
