/*
 * Base view model for the policy risk detail pages: it reads the policy number, risk key, payment
 * frequency and start-date settings from navigation parameters, then hands off to the subclass's
 * InitialiseData to load risk-specific data. It also launches chat flows for changing the risk
 * start date and, through FlowCompleted and FlowCompletedSecondary, routes the user after a claim
 * chat flow ends. Routing after a flow ends depends on the flow name and on the cancelClaim,
 * canBookDriveInCenter and portalDriveInCenterPayload keys in the flow's data model. It can go to
 * the claims tracker, the feedback page, the assessment-centre booking page or back to the root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.ChatFlow;
using CaltaZo.Mobile.Features.Client.ChatFlow;
using CaltaZo.Mobile.Features.Client.Dashboard.Details.Shared;
using CaltaZo.Mobile.Features.Client.SmartDrive.WebView;
using CaltaZo.Mobile.Features.Dashboard;
using CaltaZo.Mobile.Features.Feedback;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.DynamicFlow;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    public abstract class BaseRiskDetailsViewModel : BaseViewModel, IInitializeAsync
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Exposed to subclasses so they can load their own risk data and check policy-wide state.
        /// </summary>
        protected readonly PolicyService _policyService;
        protected readonly IRiskInformationService _riskInformationService;
        private string _paymentFrequency;
        private string _policyNumber;
        private string _riskKey;
        private DateTime _riskStartDate;
        private bool _showRiskStartDate;

        protected BaseRiskDetailsViewModel(IEventAggregator eventAggregator, IPopupNavigation popupNavigation, INavigationService navigationService, IAnalyticsService analyticsService, PolicyService policyService, IRiskInformationService riskInformationService) : base(popupNavigation)
        {
            _eventAggregator = eventAggregator;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _policyService = policyService;
            _riskInformationService = riskInformationService;

            // These method groups are virtual, so the delegates dispatch to a subclass override,
            // such as the analytics-tracking RequestAChange in the personal accident view model.
            ChangeRiskStartDateCommand = new AsyncCommand(ChangeRiskStartDate);
            RequestAChangeCommand = new AsyncCommand(RequestAChange);
        }

        protected abstract Task InitialiseData();

        public string PaymentFrequency
        {
            get => _paymentFrequency;
            set => SetProperty(ref _paymentFrequency, value);
        }

        public string PolicyNumber
        {
            get => _policyNumber;
            set => SetProperty(ref _policyNumber, value);
        }

        public string RiskKey
        {
            get => _riskKey;
            set => SetProperty(ref _riskKey, value);
        }

        public bool ShowRiskStartDate
        {
            get => _showRiskStartDate;
            set => SetProperty(ref _showRiskStartDate, value);
        }

        public DateTime RiskStartDate
        {
            get => _riskStartDate;
            set => SetProperty(ref _riskStartDate, value);
        }

        public ICommand ChangeRiskStartDateCommand { get; }

        public ICommand RequestAChangeCommand { get; }


        /// <summary>
        /// Every key is optional, and a missing key leaves the property at its current value.
        /// InitialiseData still runs when parameters is null, so subclasses must cope with a null
        /// PolicyNumber and RiskKey.
        /// </summary>
        public virtual async Task InitializeAsync(INavigationParameters parameters)
        {
            if (parameters != null)
            {
                if (parameters.ContainsKey("RiskDetails"))
                {
                    RiskDetails riskDetails = parameters.GetValue<RiskDetails>("RiskDetails");
                    if (riskDetails != null)
                    {
                        PaymentFrequency = riskDetails.PaymentFrequency;
                        // The incoming OTNumber becomes PolicyNumber, which is later combined with
                        // RiskKey and passed to the policy and risk services.
                        PolicyNumber = riskDetails.OTNumber;
                        RiskKey = riskDetails.RiskKey;
                    }
                }

                if (parameters.ContainsKey("RiskStartDate"))
                {
                    RiskStartDate = parameters.GetValue<DateTime>("RiskStartDate");
                }

                if (parameters.ContainsKey("ShowRiskStartDate"))
                {
                    ShowRiskStartDate = parameters.GetValue<bool>("ShowRiskStartDate");
                }
            }

            // Runs after the properties are set so that the subclass loads data for this page's
            // policy and risk.
            await InitialiseData();
        }

        /// <summary>
        /// Builds the full risk key as policy number, slash, risk key; for example, "P1" and "R2"
        /// give "P1/R2". It then starts the change-start-date chat flow with that key serialised as
        /// JSON metadata.
        /// </summary>
        protected virtual async Task ChangeRiskStartDate()
        {
            // Null when VehicleRisks is null or no vehicle risk has this composite key, and that
            // null is sent to analytics.
            var riskCode = _policyService.VehicleRisks?.FirstOrDefault(x => x.RiskKey.Equals(PolicyNumber + "/" + RiskKey))?.RiskCode;

            var riskStartDateMetaData = new ChangeRiskStartDateItem
            {
                RiskKey = PolicyNumber + "/" + RiskKey
            };
            
            //Analytics
            _analyticsService.TrackEvent("open change risk date", new Dictionary<string, object>
            {
                { "source", "risk detail view"},
                { "risk_key", riskStartDateMetaData.RiskKey },
                { "policy_number" , PolicyNumber},
                { "risk_code" ,riskCode },
                { "product" ,""}
            });
            
            await _navigationService.NavigateAsync<ChatView>(new NavigationParameters
            {
                { PageParameters.ChatViewParameters, new ChatViewParameters
                    {
                        FlowTypes = new List<ScreenDriver.Xamarin.Models.ModuleDefinition.Models.FlowType>
                        {
                             FlowTypeHelper.ChangeRiskStartDate
                        },
                        ButtonText = "GET STARTED",
                        Heading = "Hello",
                        SubHeading = "I'll help update your cover details in no time at all.",
                        FlowTitle = "Update cover details",
                        MetaData = Newtonsoft.Json.JsonConvert.SerializeObject(riskStartDateMetaData),
                        DoneCommand =FinishChangeRiskStartDate,
                        SecondaryCommand = FinishChangeRiskStartDateSecondary,
                    }
                }
            });
        }

        /// <summary>
        /// Refreshes cached policy information before leaving so that later pages show the changed
        /// cover, then opens the cover-confirmation document request for this policy and risk. Any
        /// failure shows an error that pops the page, and loading is hidden on both paths.
        /// </summary>
        private async Task FinishChangeRiskStartDate(INavigationService navigationService, ObservableDictionary<string, object> dataModel, DoneButtonType doneButtonType)
        {
            try
            {
                await ShowLoading();
                
                _analyticsService.TrackEvent("Update cover details - Flow completed.");

                await _policyService.RefreshPolicyInformation();

                _analyticsService.TrackEvent("Open Request Documents", new Dictionary<string, object> { { "Source", "Update cover details" } });
                // Relative path: the leading "../" leaves the chat page rather than stacking the
                // documents page above it.
                await navigationService.NavigateAsync("../RequestDocumentsView", new NavigationParameters
                {
                    { "PolicyNumber", PolicyNumber},
                    { "DocumentType", "CONFIRMCOVER" },
                    { "ProductKey", RiskKey},
                }, false, false);
            }
            catch (Exception exception)
            {
                await navigationService.ShowErrorAsync(exception, "Error", null, null, PageBehaviour.Pop);
            }
            finally
            {
                await HideLoading();
            }
        }
        
        /// <summary>
        /// Same refresh and error handling as the primary finish, but it returns to the root page
        /// instead of requesting documents.
        /// </summary>
        private async Task FinishChangeRiskStartDateSecondary(INavigationService navigationService, ObservableDictionary<string, object> dataModel, DoneButtonType doneButtonType)
        {
            try
            {
                await ShowLoading();
                
                _analyticsService.TrackEvent("Update cover details - Flow completed.");

                await _policyService.RefreshPolicyInformation();

                await navigationService.GoBackToRootAsync();
            }
            catch (Exception exception)
            {
                await navigationService.ShowErrorAsync(exception, "Error", null, null, PageBehaviour.Pop);
            }
            finally
            {
                await HideLoading();
            }
        }
        
        
        /// <summary>
        /// Refreshes policy information only when the stored reference value is non-blank and
        /// differs from the current one. A blank reference, such as on first load, never triggers a
        /// refresh.
        /// </summary>
        protected virtual async Task RefreshIfNecessary(string referenceField, string referenceProperty)
        {
            if (!string.IsNullOrWhiteSpace(referenceField) && referenceField != referenceProperty)
            {
                await _policyService.RefreshPolicyInformation();
            }

            referenceField = referenceProperty;
        }

        protected virtual async Task RequestAChange()
        {
            await _navigationService.NavigateAsync<ContactMe.RequestAChangeView>(new NavigationParameters
            {
                { "PolicyNumber", PolicyNumber },
                { "RiskKey", RiskKey }
            });
        }

        public async Task GoToTermsAndConditions()
        {
            _analyticsService.TrackEvent("claim chat view t c select");
            await _navigationService.NavigateAsync<SmartDriveWebView>(new NavigationParameters
            {
                {"URL", AppSettings.AppInformation.TermsConditionsUrl },
                { "PageTitle", "Terms and Conditions" },
                { "Heading", "Terms and Conditions" },
            });
        }

        /// <summary>
        /// Checks run in order and the first match wins. A null flow name or the generic claim
        /// capture flow goes to the claims tracker. A cancelled claim goes to feedback as
        /// ClaimWithdrawn. An available drive-in centre booking goes to the embedded tracker.
        /// Anything else goes to generic claim feedback.
        /// </summary>
        public async Task FlowCompleted(INavigationService navigationService, ObservableDictionary<string, object> datamodel, DoneButtonType doneButtonType)
        {
            var flowName = datamodel["flowName"]?.ToString();
            // Empty when the flow produced no message number; used only for analytics.
            var claimNumber = datamodel.KeyExistsWithValue("messageNumber") ? datamodel["messageNumber"].ToString() : string.Empty;

            if (flowName == null || flowName.Equals(FlowTypeHelper.GenericClaimCapture.FlowName))
            {
                await NavigateToGenericClaimsTracker(navigationService);
                return;
            }

            if (bool.TryParse(datamodel["cancelClaim"].ToString(), out bool cancelClaim) && cancelClaim)
            {
                // NavigateOrOnContinue sees the same cancelClaim flag, so the feedback page's
                // continue action returns to the root rather than opening the tracker.
                await NavigateToFeedbackView(navigationService, datamodel, flowName, FeedbackFeatureType.ClaimWithdrawn);
                return;
            }
        
            if (datamodel.KeyExistsWithValue("canBookDriveInCenter")
                && datamodel.KeyExistsWithValue("portalDriveInCenterPayload") && datamodel["canBookDriveInCenter"].Equals(true))
            {
                _analyticsService.TrackEvent("Book Assessment Centre", new Dictionary<string, object>()
                {
                    {"flowName",flowName },
                    { "claimNumber", claimNumber }
                });
                
                await navigationService.NavigateAsync("../../EmbeddedClaimsTrackerView", new NavigationParameters
                {
                    { "isComingFromChatFlow" , true },
                    {"sourceFeature" , "drive_in_centre"},
                    {"featureUrl" , "drive-in-centre"},
                    { "portalSessionPayload", datamodel["portalDriveInCenterPayload"].ToString().Replace("\n","")},
                    {"portalSessionPayloadKey","portalDriveInCenterPayload"}
                });
                return;
            }

            await NavigateToFeedbackView(navigationService, datamodel, flowName);
        }

        /// <summary>
        /// Shows the feedback page only when NavigateOrOnContinue returns a continue action; a null
        /// action means navigation has already happened.
        /// </summary>
        private async Task NavigateToFeedbackView(INavigationService navigationService, ObservableDictionary<string, object> datamodel, string flowName, FeedbackFeatureType featureType = FeedbackFeatureType.GenericClaim)
        {
            var onContinue = await NavigateOrOnContinue(navigationService, datamodel, flowName);
            if (onContinue == null)
            {
                return;
            }

            await navigationService.NavigateAsync("../../FeedbackView", new NavigationParameters
            {
                { "OnContinue", onContinue },
                { PageParameters.FeatureType, featureType },
            });
        }

        /// <summary>
        /// Returns the action the feedback page runs on continue: back to the root for a cancelled
        /// claim, otherwise opening the claims tracker. For the generic create-message flow it
        /// returns to the root at once and returns null, so no feedback page is shown.
        /// </summary>
        private async Task<Func<INavigationService, Task>> NavigateOrOnContinue(INavigationService navigationService, ObservableDictionary<string, object> datamodel, string flowName)
        {
            var flowType = FlowTypeHelper.FindFlowByName(flowName);

            if (bool.TryParse(datamodel["cancelClaim"].ToString(), out bool cancelClaim) && cancelClaim)
            {
                return async (INavigationService navService) =>
                {
                    await navService.GoBackToRootAsync();
                };
            }

            // flowType comes from looking up flowName, and this comparison is made on it directly.
            if (flowType.Equals(FlowTypeHelper.GenericClaimCreateMessage))
            {
                await navigationService.GoBackToRootAsync();
                return null;
            }

            return async (INavigationService navService) =>
            {
                _analyticsService.TrackEvent("Open Claims Tracker", new Dictionary<string, object> { { "flowName", flowName } });
                await navService.NavigateAsync("../../EmbeddedClaimsTrackerView", new NavigationParameters
                {
                    { "isComingFromChatFlow" , true },
                    {"sourceFeature" , "claim_tracker"},
                    {"featureUrl" , "claims-tracker"},
                });
            };
        }

        /// <summary>
        /// A simpler counterpart to FlowCompleted for the secondary button. An empty or null flow
        /// name opens the tracker; otherwise it uses the same continue logic but always with the
        /// GenericClaim feedback type and without the drive-in centre check.
        /// </summary>
        public async Task FlowCompletedSecondary(INavigationService navigationService, ObservableDictionary<string, object> datamodel, DoneButtonType doneButtonType)
        {
            var flowName = datamodel["flowName"]?.ToString();

            if (string.IsNullOrEmpty(flowName))
            {
                await NavigateToGenericClaimsTracker(navigationService);
                return;
            }

            var onContinue = await NavigateOrOnContinue(navigationService, datamodel, flowName);
            if (onContinue == null)
            {
                return;
            }

            await navigationService.NavigateAsync("../../FeedbackView", new NavigationParameters
            {
                { "OnContinue", onContinue },
                { PageParameters.FeatureType, FeedbackFeatureType.GenericClaim },
            });
        }

        /// <summary>
        /// Goes through SelectClaimView so that the embedded tracker opens with the claim selection
        /// page beneath it.
        /// </summary>
        private async Task NavigateToGenericClaimsTracker(INavigationService navigationService)
        {
            _analyticsService.TrackEvent("Open Claims Tracker", new Dictionary<string, object> { { "flowName", "GenericClaim" } });
            await navigationService.NavigateAsync("../../SelectClaimView/EmbeddedClaimsTrackerView", new NavigationParameters()
            {
                { "isComingFromChatFlow" , true },
                {"featureUrl" , "claims-tracker"},
                {"sourceFeature" , "claim_tracker"},
            });
        }
    }
}
