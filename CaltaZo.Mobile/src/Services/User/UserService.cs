/*
 * Keeps the signed-in user's profile in memory and writes session state to ILocalAppSettings,
 * secure storage, analytics and Braze. Password login (LoginAsync) and OTP login (LoginWithOtp)
 * both call the API and copy the returned tokens into the shared
 * RegistrationService.UserInformation. They hand the response to CompleteLogin only when no
 * further registration is needed. CompleteLogin fills the profile, stores the refresh token, runs
 * PreparePanicAssist and starts telematics. Because of this, GetUserRoles and GetCurrentToken
 * reflect a login only after CompleteLogin has run.
 */
using System;
using System.Threading.Tasks;
using CaltaZo.Mobile.Features.Deeplinking;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.AccountStore;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Registration;
using CaltaZo.Mobile.Services.Braze;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.Telematics;
using CaltaZo.Mobile.Helpers;
using Serilog;

namespace CaltaZo.Mobile.Services.User
{
    public class UserService
    {
        private readonly IBrazeService _brazeService;
        private readonly ILocalAppSettings _appSettings;
        private readonly AccountService _accountService;
        private readonly IAnalyticsService _analyticsService;
        private readonly TelematicsService _telematicsService;
        private readonly RegistrationService _registrationService;
        private readonly IBiometricAccountStore _biometricAccountStore;
        private readonly SecureStorageService _secureStorageService;
        private readonly IPanicAssistUserService _panicAssistUserService;
        private readonly PanicAssistUserAuthService _panicAssistUserAuthService;
        /// <summary>
        /// Set only by PreparePanicAssist; GetUserRoles reads it, so the PanicAssist role is never
        /// added until CompleteLogin has run.
        /// </summary>
        public bool HasPanicAssistant;

        public UserService(AccountService accountService, IAnalyticsService analyticsService,
            ILocalAppSettings appAppSettings, IBrazeService brazeService, TelematicsService telematicsService,
            RegistrationService registrationService, IBiometricAccountStore biometricAccountStore, SecureStorageService secureStorageService,  IPanicAssistUserService panicAssistUserService, PanicAssistUserAuthService panicAssistUserAuthService)
        {
            _brazeService = brazeService;
            _appSettings = appAppSettings;
            _accountService = accountService;
            _analyticsService = analyticsService;
            _telematicsService = telematicsService;
            _registrationService = registrationService;
            _biometricAccountStore = biometricAccountStore;
            _secureStorageService = secureStorageService;
            _panicAssistUserService = panicAssistUserService;
            _panicAssistUserAuthService = panicAssistUserAuthService;
        }

        public string IDNumber { get; set; }
        public virtual string FirstName { get; set; }
        public virtual string Surname { get; set; }

        public virtual string MobilePrefix { get; set; }

        public virtual string MobileNumber { get; set; }

        public string Title { get; private set; }

        public virtual bool HasRSAID { get; private set; }

        /// <summary>
        /// Recomputed from IDNumber on every read; throws if IDNumber is null, shorter than six
        /// characters, non-numeric in its first six or not a valid date.
        /// </summary>
        public virtual int UserAge => GetUserAge(IDNumber);

        /// <summary>
        /// Employee replaces NonEmployee as the base flag instead of being added to it. Exactly one
        /// of the two policy-holder flags (SaClient, NamClient), or NonClient, is then added.
        /// </summary>
        public virtual Roles GetUserRoles(bool hasNamibianPolicies)
        {
            var roles = _appSettings.IsEmployee ? Roles.Employee : Roles.NonEmployee;
            if (_appSettings.IsClient)
            {
                // Only client users get a country flag, and the caller decides which one: an
                // employee client with hasNamibianPolicies true ends up with Employee | NamClient,
                // plus PanicAssist when HasPanicAssistant is set.
                roles |= hasNamibianPolicies ? Roles.NamClient : Roles.SaClient;
            }
            else
            {
                roles |= Roles.NonClient;
            }

            if (HasPanicAssistant)
            {
                roles |= Roles.PanicAssist;
            }
            
            return roles;
        }

        /// <summary>
        /// Combines the in-memory profile with persisted settings and the refresh token read back
        /// under the same "RefreshToken" key that CompleteLogin writes. RegistrationRequired is
        /// always false here. On an instance where CompleteLogin has not run, the profile fields
        /// are null.
        /// </summary>
        public async Task<EmbeddedUploadData> GetCurrentToken()
        {
            var embeddedToken = new EmbeddedUploadData
            {
                AnalyticsUserId = _appSettings.AnalyticsUserId,
                AuthCode = _appSettings.AuthCode,
                Email = _appSettings.EmailAddress,

                FingerprintToken = _registrationService.UserInformation.FingerprintToken,

                FirstName = FirstName,
                IdNumber = IDNumber,
                IsClient = _appSettings.IsClient,
                IsEmployee = _appSettings.IsEmployee,
                MobileNumber = MobileNumber,
                MobilePrefix = MobilePrefix,
                Surname = Surname,
                Title = Title,

                RegistrationRequired = false,
                
                SmartDriveRegistered = _appSettings.IsRegisteredForSmartDrive,
                UserId = _appSettings.UserId,
                Username = _appSettings.Username,
                
                RefreshToken = await _secureStorageService.GetValue("RefreshToken"),

                HasRSAID = HasRSAID
                
            };

            return embeddedToken;
        }

        public virtual async Task<TokenResponse> LoginAsync(string username, string password)
        {
            // A biometric token is requested only while biometric login is still off and the
            // biometric store reports Available.
            var loginRequest = new AccountLoginRequest
            {
                Email = username,
                Password = password,
                GenerateBiometricToken = !_appSettings.BiometricAuthenticationEnabled && 
                                         _biometricAccountStore.CanAuthenticate(false) == BiometricAvailabilityStatus.Available,
                DeviceId = Plugin.DeviceInfo.CrossDeviceInfo.Current.Id

            };

            var result = await _accountService.Login(loginRequest);
            // Set before the RegistrationRequired check, so the analytics user id is set even when
            // login stops short of CompleteLogin.
            _analyticsService.SetUserId(result.UserId);

            // The shared registration info is filled in every case, so a following registration
            // flow can use these tokens; IsRegistered is true only when an AuthCode came back.
            _registrationService.UserInformation.IsRegistered = !string.IsNullOrEmpty(result.AuthCode);
            _registrationService.UserInformation.RefreshToken = result.RefreshToken;
            _registrationService.UserInformation.FingerprintToken = result.FingerprintToken;
            _registrationService.UserInformation.AuthCode = result.AuthCode;

            // When registration is still required, the profile and settings stay unchanged and the
            // caller gets the response to continue with.
            if (!result.RegistrationRequired)
            {
                await CompleteLogin(result);
            }

            return result;
        }

        /// <summary>
        /// Reads the first six characters as YYMMDD. A two-digit year at or above the current
        /// year's last two digits falls in the previous century. In 2024, thisCentury is 24 and
        /// lastCentury is 2000, so "85" gives 1985, "10" gives 2010 and "24" gives 1924.
        /// </summary>
        private int GetUserAge(string idNumber)
        {
            int thisCentury = DateTime.Now.Year % 100;
            int lastCentury = DateTime.Now.Year - thisCentury;
            int previousCentury = lastCentury - 100;
            int birthYear = Int32.Parse(idNumber.Substring(0, 2));
            if (birthYear >= thisCentury)
            {
                birthYear = birthYear + previousCentury;
            }
            else
            {
                birthYear = birthYear + lastCentury;
            }

            int birthMonth = Int32.Parse(idNumber.Substring(2, 2));
            int birthDate = Int32.Parse(idNumber.Substring(4, 2));

            // Throws ArgumentOutOfRangeException when the month or day digits do not form a real
            // date.
            DateTime birthDay = new DateTime(birthYear, birthMonth, birthDate);
            int age = DateTime.Now.Year - birthDay.Year;
            // Subtracts one while this year's day number has not reached the birth date's: born
            // 1985-06-15 and checked on 2024-03-01 gives 2024 - 1985 = 39, then 38.
            if (DateTime.Now.DayOfYear < birthDay.DayOfYear)
            {
                age--;
            }

            return age;
        }
        public void SignOutAsync()
        {
            _appSettings.IsClient = false;
            _appSettings.IsEmployee = false;

            _appSettings.UserId = string.Empty;
            _appSettings.AnalyticsUserId = string.Empty;

            _analyticsService.SetUserId(null);

            FirstName = null;
            Surname = null;
            MobilePrefix = null;
            MobileNumber = null;
        }

        public bool OthRatingFirstTime
        {
            get => _appSettings.OthRatingFirstTime;
            set => _appSettings.OthRatingFirstTime = value;
        }
        
        public virtual async Task CompleteLogin(TokenResponse result)
        {
            Log.Debug("Token Response received for user {UserId}", result.UserId);

            FirstName = result.FirstName;
            Surname = result.Surname;
            // A blank or missing prefix becomes "27"; any other value is kept as sent.
            MobilePrefix = string.IsNullOrWhiteSpace(result.MobilePrefix) ? "27" : result.MobilePrefix;
            MobileNumber = result.MobileNumber;
            HasRSAID = result.HasRSAID;
            Title = result.Title;
            IDNumber = result.IdNumber;
            await _secureStorageService.SetValue("RefreshToken", result.RefreshToken);
            _appSettings.IsClient = result.IsClient;
            _appSettings.IsEmployee = result.IsEmployee;

            _appSettings.UserId = result.UserId;
            _appSettings.Username = result.Username;
            _appSettings.AuthCode = result.AuthCode;
            _appSettings.AnalyticsUserId = result.AnalyticsUserId;
            _appSettings.IsRegisteredForSmartDrive = result.SmartDriveRegistered;
            _appSettings.EmailAddress = result.Email;
            _analyticsService.SetUserProperty("AuthId", result.AuthCode);
            _analyticsService.SetUserProperty("AnalyticsUserId", result.AnalyticsUserId);
            _analyticsService.SetUserProperty("Is Client", result.IsClient.ToString());
            _analyticsService.SetUserProperty("SmartDrive Registered", result.SmartDriveRegistered.ToString());
            
            // Runs outside the try block, so an exception here reaches the caller and skips both
            // telematics and the finally block, leaving IsFirstTime and the Braze user unchanged.
            await PreparePanicAssist();
            
            // Telematics errors are logged and swallowed, and the finally block still clears
            // IsFirstTime and sets the Braze user, so login completes even when telematics fails
            // to start.
            try
            {
                if (result.SmartDriveRegistered)
                {
                    await _telematicsService.StartTelematicsAsync(false);

                    // DvP is switched off only when the local setting is false; when it is true,
                    // no call is made here.
                    if (!_appSettings.DvPNotificationsEnabled)
                    {
                        await _telematicsService.SetDvPEnabled(false);
                    }
                } 
            }
            catch (Exception e)
            {
                Log.Error(e, "Error starting telematics service");
            }
            finally
            {
                _appSettings.IsFirstTime = false;

                _brazeService.SetBrazeUser(result.AnalyticsUserId);
                _brazeService.RefreshMessageCenterCards();
            }
        }

        /// <summary>
        /// isOutId picks which OTP endpoint verifies the request, and policyLogin is passed
        /// through. False means either no response or a user who still needs registration, in which
        /// case the registration info is already filled for that flow. True is returned only after
        /// CompleteLogin has run.
        /// </summary>
        public virtual async Task<bool> LoginWithOtp(LoginWithOtpRequest request, bool policyLogin = false, bool isOutId = false)
        {
            var response = isOutId ? await _registrationService.CreateOutIdLoginVerifyOtp(request, policyLogin): await _registrationService.IdPolicyNumberLoginVerifyOtp(request, policyLogin);
            if (response == null)
            {
                return false;
            }

            _analyticsService.SetUserId(response.UserId);

            _registrationService.UserInformation.IsRegistered = !string.IsNullOrEmpty(response.AuthCode);
            _registrationService.UserInformation.RefreshToken = response.RefreshToken;
            _registrationService.UserInformation.FingerprintToken = response.FingerprintToken;
            _registrationService.UserInformation.AuthCode = response.AuthCode;
            _registrationService.UserInformation.IdNumber = response.IdNumber;
            _registrationService.UserInformation.Email = response.Username;

            // A missing AuthCode also counts as needing registration here, whereas LoginAsync
            // checks RegistrationRequired alone.
            if (response.RegistrationRequired || !_registrationService.UserInformation.IsRegistered)
            {
                return false;
            }
            
            await CompleteLogin(response);
            return true;
        }

        /// <summary>
        /// Only copies the verified person's contact details into the registration info; it does
        /// not log in, write settings or call CompleteLogin.
        /// </summary>
        public virtual async Task<bool> VerifyStratosClientOtp(VerifyStratosClientOtpRequest otpRequest)
        {
            var response = await _registrationService.IdNumberStratosClientLoginVerifyOtp(otpRequest);

            if (response == null)
            {
                return false;
            }

            _registrationService.UserInformation.ContactNumber = response.ContactNumberCell;

            _registrationService.UserInformation.LastName = response.Surname;
            _registrationService.UserInformation.FirstName = response.FirstName;
            _registrationService.UserInformation.IdNumber = response.IdentityNumber;
            _registrationService.UserInformation.Email = response.EmailAddress;

            return true;
        }

        /// <summary>
        /// The flag is reset first, so a false result clears any earlier true value; it is set true
        /// before the auth call, so it stays true if that call throws.
        /// </summary>
        public virtual async Task PreparePanicAssist()
        {
            HasPanicAssistant = false;
            
            if (await _panicAssistUserService.GetAndSaveUserInformationFromApi())
            {
                HasPanicAssistant = true;
                await _panicAssistUserAuthService.AuthAuraUserAndStoreToken();
            }
        }
    }
}
