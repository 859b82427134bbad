using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System;
using CaltaZo.Mobile.Controls.CameraPreview;
using CaltaZo.Mobile.Controls.Dialogs;
using CaltaZo.Mobile.Controls.OUTRichSelector;
using CaltaZo.Mobile.Features.AppLinking;
using CaltaZo.Mobile.Features.BarcodeScanner;
using CaltaZo.Mobile.Features.Biometric;
using CaltaZo.Mobile.Features.Client.Assist.HomeAssistance;
using CaltaZo.Mobile.Features.Client.Assist.PanicAssist.ManageMembers;
using CaltaZo.Mobile.Features.Client.Assist.PanicAssist;
using CaltaZo.Mobile.Features.Client.Assist.Pointsman;
using CaltaZo.Mobile.Features.Client.Assist.RoadAssistance;
using CaltaZo.Mobile.Features.Client.Assist.Sales;
using CaltaZo.Mobile.Features.Client.Assist;
using CaltaZo.Mobile.Features.Client.Banking.DebitOrder;
using CaltaZo.Mobile.Features.Client.Banking;
using CaltaZo.Mobile.Features.Client.ChatFlow;
using CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits;
using CaltaZo.Mobile.Features.Client.Claims.VehicleIncident;
using CaltaZo.Mobile.Features.Client.Claims;
using CaltaZo.Mobile.Features.Client.ClaimsTracker;
using CaltaZo.Mobile.Features.Client.ClientFinincialSummary;
using CaltaZo.Mobile.Features.Client.ContactDetails;
using CaltaZo.Mobile.Features.Client.ContactMe;
using CaltaZo.Mobile.Features.Client.Dashboard.Details;
using CaltaZo.Mobile.Features.Client.Dashboard;
using CaltaZo.Mobile.Features.Client.DeviceLinking;
using CaltaZo.Mobile.Features.Client.Documents;
using CaltaZo.Mobile.Features.Client.FaceToFace;
using CaltaZo.Mobile.Features.Client.Funeral;
using CaltaZo.Mobile.Features.Client.Life;
using CaltaZo.Mobile.Features.Client.MessageCenter;
using CaltaZo.Mobile.Features.Client.OOTH;
using CaltaZo.Mobile.Features.Client.OUTthere;
using CaltaZo.Mobile.Features.Client.PanicAssistChatView;
using CaltaZo.Mobile.Features.Client.Profile;
using CaltaZo.Mobile.Features.Client.Quotes;
using CaltaZo.Mobile.Features.Client.RequestAChange;
using CaltaZo.Mobile.Features.Client.RequestCallBack;
using CaltaZo.Mobile.Features.Client.SmartDrive.Deregister;
using CaltaZo.Mobile.Features.Client.SmartDrive.Permissions;
using CaltaZo.Mobile.Features.Client.SmartDrive.Register;
using CaltaZo.Mobile.Features.Client.SmartDrive.Settings;
using CaltaZo.Mobile.Features.Client.SmartDrive.WebView;
using CaltaZo.Mobile.Features.Client.SmartDrive.WhatIsSmartDrive;
using CaltaZo.Mobile.Features.Client.SmartDrive;
using CaltaZo.Mobile.Features.Client.SytaNex;
using CaltaZo.Mobile.Features.Client.Vehicle.DigitalAssessment;
using CaltaZo.Mobile.Features.Client.Vehicle.Inspection;
using CaltaZo.Mobile.Features.Client;
using CaltaZo.Mobile.Features.Feedback;
using CaltaZo.Mobile.Features.Global.Prompts;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Features.Login;
using CaltaZo.Mobile.Features.Security;
using CaltaZo.Mobile.Features.Settings;
using CaltaZo.Mobile.Features.Signup;
using CaltaZo.Mobile.Features;
using CaltaZo.Mobile.Framework.Controls.Dialogs;
using CaltaZo.Mobile.Framework.Services.Web;
using CaltaZo.Mobile.Helpers.FileUploadHelper;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Assist.Rescue;
using CaltaZo.Mobile.Services.Api.Assist;
using CaltaZo.Mobile.Services.Api.Attachments;
using CaltaZo.Mobile.Services.Api.BankingDetails.DebitOrder;
using CaltaZo.Mobile.Services.Api.BankingDetails;
using CaltaZo.Mobile.Services.Api.BarcodeScanner;
using CaltaZo.Mobile.Services.Api.CancelReasonsLookup;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Interfaces;
using CaltaZo.Mobile.Services.Api.ClaimCapture;
using CaltaZo.Mobile.Services.Api.ClaimFileUpload;
using CaltaZo.Mobile.Services.Api.ContactDetails;
using CaltaZo.Mobile.Services.Api.Documents;
using CaltaZo.Mobile.Services.Api.DynamicFlows;
using CaltaZo.Mobile.Services.Api.FAQ;
using CaltaZo.Mobile.Services.Api.Leads;
using CaltaZo.Mobile.Services.Api.LifeQuote;
using CaltaZo.Mobile.Services.Api.Lookup;
using CaltaZo.Mobile.Services.Api.Messages;
using CaltaZo.Mobile.Services.Api.MissedPayments;
using CaltaZo.Mobile.Services.Api.Notifications;
using CaltaZo.Mobile.Services.Api.OOTH;
using CaltaZo.Mobile.Services.Api.OTP;
using CaltaZo.Mobile.Services.Api.Policy.Pet;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Api.Registration;
using CaltaZo.Mobile.Services.Api.RegistrationHelpers;
using CaltaZo.Mobile.Services.Api.SmartDrive;
using CaltaZo.Mobile.Services.Api.Vehicle.Assessment;
using CaltaZo.Mobile.Services.Api.Vehicle;
using CaltaZo.Mobile.Services.Api.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VetVisits;
using CaltaZo.Mobile.Services.Api.Windscreen;
using CaltaZo.Mobile.Services.Api.WorkingHours;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.AppConfiguration;
using CaltaZo.Mobile.Services.Connectivity;
using CaltaZo.Mobile.Services.Contacts;
using CaltaZo.Mobile.Services.Database;
using CaltaZo.Mobile.Services.Dialogs;
using CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls.EmbeddedView;
using CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls;
using CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Services.Media;
using CaltaZo.Mobile.Services.Navigation;
using CaltaZo.Mobile.Services.Permissions;
using CaltaZo.Mobile.Services.ProductRules;
using CaltaZo.Mobile.Services.RestAPI.AppLinking;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.Telematics;
using CaltaZo.Mobile.Services.User;
using CaltaZo.Mobile.Services.Vehicle.DigitalAssessment;
using CaltaZo.Mobile.Services.Wellness;
using CaltaZo.Mobile.Services.Whizzoh;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Polly;
using Prism.Ioc;
using Prism.Unity;
using Prism;
using Refit;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Services;
using ScreenDriver.Xamarin.Models.Enums;
using ScreenDriver.Xamarin.Models.ValidationAttributes;
using Serilog;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]

namespace CaltaZo.Mobile
{
    /// <summary>
    /// The application: registers the pages and services with Prism's container and opens the
    /// log-in page, the logged-out root every log-out path returns to.
    /// </summary>
    public partial class App : PrismApplication
    {
        /// <summary>
        /// The container, for the views and services that resolve from it directly; set before
        /// any page is built.
        /// </summary>
        public static IContainerProvider AppContainer { get; private set; }

        public App(IPlatformInitializer initializer) : base(initializer)
        {
        }

        protected override async void OnInitialized()
        {
            InitializeComponent();

            Container.Resolve<IAnalyticsService>().Initialize();
            AppLinking.Initialize(Container.Resolve<IForwardUrl>(), Container.Resolve<ILocalAppSettings>());

            await NavigationService.NavigateAsync("/NavigationPage/LoginPage");
        }

        /// <summary>
        /// A short link or app link opened on the phone: in-app features are stored and followed
        /// once a client is logged in; anything else opens in the browser.
        /// </summary>
        protected override async void OnAppLinkRequestReceived(Uri uri)
        {
            try
            {
                var forward = await AppLinking.ProcessForwardAppLink(uri);
                if (forward != null)
                {
                    await Xamarin.Essentials.Launcher.OpenAsync(forward);
                }
                else if (!string.IsNullOrEmpty(Container.Resolve<IAuthProvider>().AccessToken))
                {
                    await Container.Resolve<DeepLinkingService>().NavigateToDeeplink();
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "The app link {Uri} could not be followed", uri);
            }
        }

        /// <summary>
        /// Back in the foreground with a session, a link stored meanwhile (a push tapped while the
        /// app was in the background) is followed.
        /// </summary>
        protected override async void OnResume()
        {
            base.OnResume();
            if (!string.IsNullOrEmpty(Container.Resolve<IAuthProvider>().AccessToken))
            {
                await Container.Resolve<DeepLinkingService>().NavigateToDeeplink();
            }
        }

        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            AppContainer = Container;

            RegisterPages(containerRegistry);
            RegisterServices(containerRegistry);
            RegisterHttpClients(containerRegistry);
        }

        private static void RegisterServices(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterInstance<IPopupNavigation>(PopupNavigation.Instance);

            containerRegistry.RegisterSingleton<IAnalyticsService>(container => new CombinedAnalyticsService(new List<IAnalyticsService>
            {
                container.Resolve<MobileCenterAnalyticsService>(),
                container.Resolve<IFirebaseAnalyticsService>(),
                container.Resolve<AnalyticsEventStoreAnalyticsService>(),
            }));

            containerRegistry.RegisterSingleton<IAuthProvider, AuthProvider>();
            containerRegistry.RegisterSingleton<ILocalAppSettings, LocalAppSettings>();
            containerRegistry.RegisterSingleton<SecureStorageService>();
            containerRegistry.RegisterSingleton<AppConfigurationService>();
            containerRegistry.RegisterSingleton<IDatabaseService, DatabaseService>();
            containerRegistry.RegisterSingleton<ILocationService, LocationService>();
            containerRegistry.RegisterSingleton<IPermissionService, PermissionService>();
            containerRegistry.RegisterSingleton<IContactsService, ContactService>();
            containerRegistry.RegisterSingleton<IConnectivityService, ConnectivityService>();
            containerRegistry.RegisterSingleton<ICampaignInterpreter, UtmCampaignInterpreter>();
            containerRegistry.RegisterSingleton<ICustomDialogService, CustomDialogService>();
            containerRegistry.RegisterSingleton<IFileUploadHelper, FileUploadHelper>();
            containerRegistry.RegisterSingleton<IControlBuilderLocator, ControlBuilderLocator>();
            containerRegistry.RegisterSingleton<IEmbeddedNavigationService, EmbeddedNavigationService>();
            containerRegistry.RegisterSingleton<MobileCenterAnalyticsService>();
            containerRegistry.RegisterSingleton<AnalyticsEventStoreAnalyticsService>();

            // Services that keep what the client has done: who is logged in, the policies, a claim
            // being captured, the telematics authorisation.
            containerRegistry.RegisterSingleton<AccountService>();
            containerRegistry.RegisterSingleton<UserService>();
            containerRegistry.RegisterSingleton<RegistrationService>();
            containerRegistry.RegisterSingleton<PolicyService>();
            containerRegistry.RegisterSingleton<OUTtherePolicyService>();
            containerRegistry.RegisterSingleton<NotificationService>();
            containerRegistry.RegisterSingleton<OtpService>();
            containerRegistry.RegisterSingleton<SmartDriveService>();
            containerRegistry.RegisterSingleton<ITelematicsAuthCodeService>(container => container.Resolve<SmartDriveService>());
            containerRegistry.RegisterSingleton<TelematicsService>();
            containerRegistry.RegisterSingleton<VehicleService>();
            containerRegistry.RegisterSingleton<VehicleIncidentService>();
            containerRegistry.RegisterSingleton<PetClaimsCaptureService>();
            containerRegistry.RegisterSingleton<DigitalVehicleAssessmentService>();
            containerRegistry.RegisterSingleton<PanicAssistUserAuthService>();
            containerRegistry.RegisterSingleton<IPanicAssistUserService, PanicAssistUserService>();
            containerRegistry.RegisterSingleton<IPanicAssistService, PanicAssistService>();
            containerRegistry.RegisterSingleton<IPanicAssistHttpService, PanicAssistHttpService>();
            containerRegistry.RegisterSingleton<IPanicAssistIncidentService, PanicAssistIncidentService>();
            containerRegistry.RegisterSingleton<IPanicAssistanceInviteeService, PanicAssistanceInviteeService>();
            containerRegistry.RegisterSingleton<IPanicAssistCoverageAreasService, PanicAssistCoverageAreasService>();
            containerRegistry.RegisterSingleton<IBankingDetailsService, BankingDetailsService>();
            containerRegistry.RegisterSingleton<IContactDetailsService, ContactDetailsService>();
            containerRegistry.RegisterSingleton<IClaimCaptureService, ClaimCaptureService>();
            containerRegistry.RegisterSingleton<IAssistService, AssistService>();
            containerRegistry.RegisterSingleton<ILeadsService, LeadsService>();
            containerRegistry.RegisterSingleton<IOTHService, OTHService>();
            containerRegistry.RegisterSingleton<IDynamicFlowService, DynamicFlowService>();
            containerRegistry.RegisterSingleton<IFaqService, FaqService>();
            containerRegistry.RegisterSingleton<IDocumentService, DocumentService>();
            containerRegistry.RegisterSingleton<IProductRuleFactory, ProductRuleFactory>();
            containerRegistry.RegisterSingleton<ILifeQuoteService, LifeQuoteService>();
            containerRegistry.RegisterSingleton<ISearchLookupService, SearchLookupService>();
            containerRegistry.RegisterSingleton<IWindscreenService, WindscreenService>();
            containerRegistry.RegisterSingleton<IVetVisitsProgressService, VetVisitsProgressService>();

            // Bound to the page that uses them, so made anew for each.
            containerRegistry.Register<IMediaService, MediaService>();
            containerRegistry.Register<DeepLinkingService>();
            containerRegistry.Register<NonClientRegistrationService>();

            containerRegistry.RegisterDialog<CustomDialog, CustomDialogViewModel>();
            containerRegistry.RegisterDialog<FileUploadTypeDialog, FileUploadTypeDialogViewModel>();

            // The flow engine builds each control by its type's name, and checks its fields with
            // the validation attributes a flow names.
            // The attribute types are gathered the first time a flow control is built, not at start.
            containerRegistry.RegisterSingleton<IEnumerable<Type>>(container => new[] { typeof(RequiredAttribute), typeof(App), typeof(FlowValidationAttributes) }
                .SelectMany(type => type.Assembly.GetTypes())
                .Where(type => !type.IsAbstract && (typeof(ValidationAttribute).IsAssignableFrom(type) || type == typeof(DisplayFormatAttribute)))
                .ToList());
            containerRegistry.Register<IFlowControl, TextBlockControl>(ControlType.TextBlock.ToString());
            containerRegistry.Register<IFlowControl, TextInputControl>(ControlType.TextInput.ToString());
            containerRegistry.Register<IFlowControl, EditorControl>(ControlType.Entry.ToString());
            containerRegistry.Register<IFlowControl, OptionControl>(ControlType.Option.ToString());
            containerRegistry.Register<IFlowControl, GroupedOptionControl>(ControlType.GroupedOptions.ToString());
            containerRegistry.Register<IFlowControl, ContactCardControl>(ControlType.ContactCard.ToString());
            containerRegistry.Register<IFlowControl, PhoneNumberInputControl>(ControlType.PhoneNumberInput.ToString());
            containerRegistry.Register<IFlowControl, SummaryCardControl>(ControlType.SummaryCard.ToString());
            containerRegistry.Register<IFlowControl, EmbeddedViewControl>(ControlType.EmbeddedView.ToString());
            containerRegistry.Register<IFlowControl, MultipleButtonControl>(ControlType.MultipleButton.ToString());
            containerRegistry.Register<IFlowControl, MultipleContactPersonEntryControl>(ControlType.AddContact.ToString());
            containerRegistry.Register<IFlowControl, DateTimeControl>(ControlType.DateTime.ToString());
            containerRegistry.Register<IFlowControl, JumboLabelControl>(ControlType.JumboLabel.ToString());
            containerRegistry.Register<IFlowControl, SubHeadingControl>(ControlType.SubHeading.ToString());
            containerRegistry.Register<IFlowControl, IntroCardControl>(ControlType.IntroCard.ToString());
            containerRegistry.Register<IFlowControl, SearchControl>(ControlType.Search.ToString());
            containerRegistry.Register<IFlowControl, NumberedListControl>(ControlType.NumberedList.ToString());
            containerRegistry.Register<IFlowControl, BarcodeScannerControl>(ControlType.BarcodeScanner.ToString());
            containerRegistry.Register<IFlowControl, SectionHeadingControl>(ControlType.SectionHeading.ToString());
            containerRegistry.Register<IFlowControl, SubTextControl>(ControlType.SubText.ToString());
            containerRegistry.Register<IFlowControl, FileUploadControl>(ControlType.FileUpload.ToString());
            containerRegistry.Register<IFlowControl, RepeaterControl>(ControlType.RepeaterControl.ToString());

            if (!containerRegistry.IsRegistered<IConfiguration>())
            {
                containerRegistry.RegisterInstance<IConfiguration>(new ConfigurationBuilder()
                    .AddAzureAppConfiguration(options => options
                        .Connect(AppSettings.AzureAppConfiguration.AzureAppConfigurationConnectionString)
                        .UseFeatureFlags())
                    .Build());
            }

            var databasePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), $"{AppSettings.SqLiteConnectionName}.db3");
            containerRegistry.RegisterInstance(new DbContextOptionsBuilder<AssessmentContext>().UseSqlite($"Data Source={databasePath}").Options);
            containerRegistry.Register<AssessmentContext>();
        }

        /// <summary>
        /// One HttpClient on the insurer's API: the access token is added and failed calls are
        /// retried, over the device's network (the platform's handler when it registered one).
        /// </summary>
        private void RegisterHttpClients(IContainerRegistry containerRegistry)
        {
            var network = containerRegistry.IsRegistered<HttpMessageHandler>() ? Container.Resolve<HttpMessageHandler>() : new HttpClientHandler();

            containerRegistry.RegisterSingleton<HttpClient>(container => new HttpClient(
                new AuthTokenMessageHandler(container.Resolve<IAuthProvider>())
                {
                    InnerHandler = new PolicyHttpMessageHandler(Polly.Policy.HandleResult<HttpResponseMessage>(r => (int)r.StatusCode >= 500).Or<HttpRequestException>().RetryAsync())
                    {
                        InnerHandler = network,
                    },
                }, false)
            {
                BaseAddress = AppSettings.BaseApiUri,
            });

            // The short-link host answers with a redirect whose Location the app reads itself.
            var forwardHandler = network is HttpClientHandler ? new HttpClientHandler { AllowAutoRedirect = false } : network;
            RegisterRefitClient<IRiskInformationService>(containerRegistry);
            RegisterRefitClient<IDigitalVehicleAssessment>(containerRegistry);
            RegisterRefitClient<IFileUploadService>(containerRegistry);
            RegisterRefitClient<IVehicleInspectionService>(containerRegistry);
            RegisterRefitClient<IWhizzohIntegrationService>(containerRegistry);
            RegisterRefitClient<IWellnessApi>(containerRegistry);
            RegisterRefitClient<IPetInformationService>(containerRegistry);
            RegisterRefitClient<IDebitOrderService>(containerRegistry);
            RegisterRefitClient<IVetVisitsLookupService>(containerRegistry);
            RegisterRefitClient<IWorkingHoursService>(containerRegistry);
            RegisterRefitClient<IAttachmentService>(containerRegistry);
            RegisterRefitClient<IBarcodeScannerApiClient>(containerRegistry);
            RegisterRefitClient<ICancelReasonsLookupService>(containerRegistry);
            RegisterRefitClient<IClaimMessageTypeLookupService>(containerRegistry);
            RegisterRefitClient<IClaimsCaptureHttpService>(containerRegistry);
            RegisterRefitClient<IPetClaimsCaptureHttpService>(containerRegistry);
            RegisterRefitClient<IInsuranceLookupService>(containerRegistry);
            RegisterRefitClient<IPetPracticeLookupService>(containerRegistry);
            RegisterRefitClient<IMessageService>(containerRegistry);
            RegisterRefitClient<IMissedPaymentsService>(containerRegistry);
            RegisterRefitClient<IOUTtherePolicyRestClient>(containerRegistry);
            RegisterRefitClient<IUberForRescueService>(containerRegistry);
            RegisterRefitClient<IVehicleIncidentService>(containerRegistry);

            containerRegistry.RegisterInstance(RestService.For<IForwardUrl>(new HttpClient(forwardHandler, false) { BaseAddress = new Uri(AppSettings.GoOUTBaseUrl) }, RefitSettings));
        }

        private static readonly RefitSettings RefitSettings = new RefitSettings(new NewtonsoftJsonContentSerializer());

        private static void RegisterRefitClient<T>(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<T>(container => RestService.For<T>(container.Resolve<HttpClient>(), RefitSettings));
        }

        private static void RegisterPages(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<NavigationPage>();
            containerRegistry.RegisterForNavigation<AboutYourAdventureView>();
            containerRegistry.RegisterForNavigation<AddAnItemView>();
            containerRegistry.RegisterForNavigation<AddBankingDetailsView>();
            containerRegistry.RegisterForNavigation<AddOdometerReadingView>();
            containerRegistry.RegisterForNavigation<AddVehicleViewPicturesView>();
            containerRegistry.RegisterForNavigation<AssessmentTipsView>();
            containerRegistry.RegisterForNavigation<AssistFailureView>();
            containerRegistry.RegisterForNavigation<AssistView>();
            containerRegistry.RegisterForNavigation<BankingDetailsLinkProductConfirmationView>();
            containerRegistry.RegisterForNavigation<BankingDetailsLinkProductsView>();
            containerRegistry.RegisterForNavigation<BankingDetailsView>();
            containerRegistry.RegisterForNavigation<BatteryOptimizationsIntroView>();
            containerRegistry.RegisterForNavigation<BeneficiaryView>();
            containerRegistry.RegisterForNavigation<BiometricPromptView>();
            containerRegistry.RegisterForNavigation<BuildingDetailsView>();
            containerRegistry.RegisterForNavigation<CallMeBackView>();
            containerRegistry.RegisterForNavigation<CameraPreviewView>();
            containerRegistry.RegisterForNavigation<CancelClaimReasonView>();
            containerRegistry.RegisterForNavigation<CaravanDetailsView>();
            containerRegistry.RegisterForNavigation<CategoryView>();
            containerRegistry.RegisterForNavigation<ChangeDebitOrderConfirmationView>();
            containerRegistry.RegisterForNavigation<ChangeDebitOrderSuccessView>();
            containerRegistry.RegisterForNavigation<ChatView>();
            containerRegistry.RegisterForNavigation<ClaimCanceledView>();
            containerRegistry.RegisterForNavigation<ContentDetailsView>();
            containerRegistry.RegisterForNavigation<CreateOutIdView>();
            containerRegistry.RegisterForNavigation<DashboardView>();
            containerRegistry.RegisterForNavigation<DeregisterView>();
            containerRegistry.RegisterForNavigation<DeviceLinkView>();
            containerRegistry.RegisterForNavigation<DigitalAssessmentDashboardView>();
            containerRegistry.RegisterForNavigation<DigitalAssessmentEndProgressView>();
            containerRegistry.RegisterForNavigation<DigitalAssessmentRetryView>();
            containerRegistry.RegisterForNavigation<DigitalAssessmentSuccessView>();
            containerRegistry.RegisterForNavigation<DigitalAssessmentUploadView>();
            containerRegistry.RegisterForNavigation<EditBankingDetailsConfirmationView>();
            containerRegistry.RegisterForNavigation<EditBankingDetailsView>();
            containerRegistry.RegisterForNavigation<EditContactDetailsConfirmationView>();
            containerRegistry.RegisterForNavigation<EditContactDetailsView>();
            containerRegistry.RegisterForNavigation<EmbeddedClaimsTrackerView>();
            containerRegistry.RegisterForNavigation<EmbeddedContactDetailsView>();
            containerRegistry.RegisterForNavigation<EmbeddedDeviceLinkingView>();
            containerRegistry.RegisterForNavigation<EmbeddedPetQuoteView>();
            containerRegistry.RegisterForNavigation<EmbeddedWebView>();
            containerRegistry.RegisterForNavigation<EmergencyTypeView>();
            containerRegistry.RegisterForNavigation<ErrorView>();
            containerRegistry.RegisterForNavigation<FailureView>();
            containerRegistry.RegisterForNavigation<FeedbackView>();
            containerRegistry.RegisterForNavigation<ForgotPasswordView>();
            containerRegistry.RegisterForNavigation<FuneralWebView>();
            containerRegistry.RegisterForNavigation<GetCoverView>();
            containerRegistry.RegisterForNavigation<HangTightView>();
            containerRegistry.RegisterForNavigation<HomeAssistSuccessView>();
            containerRegistry.RegisterForNavigation<HomeAssistView>();
            containerRegistry.RegisterForNavigation<HomeView>();
            containerRegistry.RegisterForNavigation<InviteConfirmationView>();
            containerRegistry.RegisterForNavigation<JoinSmartDriveSuccessView>();
            containerRegistry.RegisterForNavigation<JoinSmartDriveView>();
            containerRegistry.RegisterForNavigation<LadyAtOutDetailsView>();
            containerRegistry.RegisterForNavigation<LifeQuoteConfirmationView>();
            containerRegistry.RegisterForNavigation<LifeQuoteView>();
            containerRegistry.RegisterForNavigation<LocationFailureView>();
            containerRegistry.RegisterForNavigation<LoginPage>();
            containerRegistry.RegisterForNavigation<MakeAChangeDashboardView>();
            containerRegistry.RegisterForNavigation<MenuView>();
            containerRegistry.RegisterForNavigation<MessageCenterView>();
            containerRegistry.RegisterForNavigation<MessageDetailView>();
            containerRegistry.RegisterForNavigation<MessagesView>();
            containerRegistry.RegisterForNavigation<MissedPaymentsView>();
            containerRegistry.RegisterForNavigation<MotorcycleDetailsView>();
            containerRegistry.RegisterForNavigation<MultiplePetUpdateView>();
            containerRegistry.RegisterForNavigation<NamibianPromptView>();
            containerRegistry.RegisterForNavigation<NextCollectionView>();
            containerRegistry.RegisterForNavigation<OTHDetailsView>();
            containerRegistry.RegisterForNavigation<OTPGenericView>();
            containerRegistry.RegisterForNavigation<OUTthereDetailsView>();
            containerRegistry.RegisterForNavigation<OUTthereLandingView>();
            containerRegistry.RegisterForNavigation<PanicAssistChatView>();
            containerRegistry.RegisterForNavigation<PanicAssistCoverageMapView>();
            containerRegistry.RegisterForNavigation<PanicAssistEditDetailsView>();
            containerRegistry.RegisterForNavigation<PanicAssistFAQsView>();
            containerRegistry.RegisterForNavigation<PanicAssistIntroView>();
            containerRegistry.RegisterForNavigation<PanicAssistManageMembersView>();
            containerRegistry.RegisterForNavigation<PanicAssistMapView>();
            containerRegistry.RegisterForNavigation<PanicAssistRegisteredLandingView>();
            containerRegistry.RegisterForNavigation<PanicAssistRenewalView>();
            containerRegistry.RegisterForNavigation<PanicAssistSendInviteView>();
            containerRegistry.RegisterForNavigation<PanicAssistTestView>();
            containerRegistry.RegisterForNavigation<PayUView>();
            containerRegistry.RegisterForNavigation<PaymentPlatformSelectionView>();
            containerRegistry.RegisterForNavigation<PermissionFailureView>();
            containerRegistry.RegisterForNavigation<PersonalAccidentDetailsView>();
            containerRegistry.RegisterForNavigation<PetDetailsView>();
            containerRegistry.RegisterForNavigation<PetVetVisitSummaryView>();
            containerRegistry.RegisterForNavigation<PetVetVisitsCancelView>();
            containerRegistry.RegisterForNavigation<PetVisitsAddDiagnosisView>();
            containerRegistry.RegisterForNavigation<PetVisitsAddressView>();
            containerRegistry.RegisterForNavigation<PetVisitsClaimBasicDetailsView>();
            containerRegistry.RegisterForNavigation<PetVisitsClaimDocumentsView>();
            containerRegistry.RegisterForNavigation<PetVisitsContactPerson, PetVisitsContactPersonViewModel>();
            containerRegistry.RegisterForNavigation<PetVisitsFinishedProgressTrackerView>();
            containerRegistry.RegisterForNavigation<PetVisitsSurgeryDefinitionsView>();
            containerRegistry.RegisterForNavigation<PetVisitsTreatmentDetailsView>();
            containerRegistry.RegisterForNavigation<PointsmanSuccessView>();
            containerRegistry.RegisterForNavigation<PointsmanView>();
            containerRegistry.RegisterForNavigation<PremiumReRateSuccessView>();
            containerRegistry.RegisterForNavigation<ProfileView>();
            containerRegistry.RegisterForNavigation<PurchaseSummaryView>();
            containerRegistry.RegisterForNavigation<QuoteMeView>();
            containerRegistry.RegisterForNavigation<QuoteView>();
            containerRegistry.RegisterForNavigation<ReferAFriendView>();
            containerRegistry.RegisterForNavigation<RegisterNonClientView>();
            containerRegistry.RegisterForNavigation<RegisterPolicyNumberView>();
            containerRegistry.RegisterForNavigation<RegisterWithPolicyOrIDView>();
            containerRegistry.RegisterForNavigation<RequestAChangeView>();
            containerRegistry.RegisterForNavigation<RequestCallBackView>();
            containerRegistry.RegisterForNavigation<RequestDocumentsView>();
            containerRegistry.RegisterForNavigation<RequestPendingView>();
            containerRegistry.RegisterForNavigation<ResetPasswordView>();
            containerRegistry.RegisterForNavigation<ResetUserNameView>();
            containerRegistry.RegisterForNavigation<RichSelectorView>();
            containerRegistry.RegisterForNavigation<RoadAssistSuccessView>();
            containerRegistry.RegisterForNavigation<RoadAssistView>();
            containerRegistry.RegisterForNavigation<SalesEmbeddedView>();
            containerRegistry.RegisterForNavigation<ScanLicenceDiskView>();
            containerRegistry.RegisterForNavigation<ScannerView>();
            containerRegistry.RegisterForNavigation<SearchView>();
            containerRegistry.RegisterForNavigation<SelectClaimView>();
            containerRegistry.RegisterForNavigation<SelectDebitOrderView>();
            containerRegistry.RegisterForNavigation<SelectProductView>();
            containerRegistry.RegisterForNavigation<SelectQuoteView>();
            containerRegistry.RegisterForNavigation<SendOtpSuccessPage>();
            containerRegistry.RegisterForNavigation<SettingsView>();
            containerRegistry.RegisterForNavigation<SignupCallOutView>();
            containerRegistry.RegisterForNavigation<SignupConfirmPage>();
            containerRegistry.RegisterForNavigation<SmartDriveInfoFirstView>();
            containerRegistry.RegisterForNavigation<SmartDriveInfoSecondView>();
            containerRegistry.RegisterForNavigation<SmartDriveInfoThirdView>();
            containerRegistry.RegisterForNavigation<SmartDriveSettingsView>();
            containerRegistry.RegisterForNavigation<SmartDriveView>();
            containerRegistry.RegisterForNavigation<SmartDriveWebView>();
            containerRegistry.RegisterForNavigation<SubcategoryView>();
            containerRegistry.RegisterForNavigation<SuccessView>();
            containerRegistry.RegisterForNavigation<SytaNexLandingView>();
            containerRegistry.RegisterForNavigation<ToolTipView>();
            containerRegistry.RegisterForNavigation<TrailerDetailsView>();
            containerRegistry.RegisterForNavigation<UnsupportedAppFeatureView>();
            containerRegistry.RegisterForNavigation<UpdateContactIdNumberView>();
            containerRegistry.RegisterForNavigation<UpdatePetDetailsView>();
            containerRegistry.RegisterForNavigation<UpdateVehicleDetailsView>();
            containerRegistry.RegisterForNavigation<VehicleDetailsView>();
            containerRegistry.RegisterForNavigation<VehicleIncidentContactPersonView>();
            containerRegistry.RegisterForNavigation<VehicleIncidentDamagesCausedView>();
            containerRegistry.RegisterForNavigation<VehicleIncidentDateView>();
            containerRegistry.RegisterForNavigation<VehicleIncidentDescriptionView>();
            containerRegistry.RegisterForNavigation<VehicleIncidentDrivableView>();
            containerRegistry.RegisterForNavigation<VehicleIncidentOtherPartiesAddAnimalOwnerView>();
            containerRegistry.RegisterForNavigation<VehicleIncidentOtherPartiesAddPersonView>();
            containerRegistry.RegisterForNavigation<VehicleIncidentOtherPartiesView>();
            containerRegistry.RegisterForNavigation<VehicleIncidentProgressTrackerView>();
            containerRegistry.RegisterForNavigation<VehicleIncidentResponsiblePartyView>();
            containerRegistry.RegisterForNavigation<VehicleIncidentSubmitClaimView>();
            containerRegistry.RegisterForNavigation<VehicleIncidentUsageDetailView>();
            containerRegistry.RegisterForNavigation<VehicleInspectionLandingPageView>();
            containerRegistry.RegisterForNavigation<VehicleRiskSelectionView>();
            containerRegistry.RegisterForNavigation<VehicleSummaryView>();
            containerRegistry.RegisterForNavigation<VetVisitProgressView>();
            containerRegistry.RegisterForNavigation<WarningView>();
            containerRegistry.RegisterForNavigation<WatercraftDetailsView>();
            containerRegistry.RegisterForNavigation<WhatAmICoveredForView>();
        }
    }
}
