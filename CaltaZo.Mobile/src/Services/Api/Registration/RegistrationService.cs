/*
 * Wraps the registration, login and account-linking endpoints as async POST calls through the
 * inherited PostAsync. Where a handler is passed, HTTP error codes become typed exceptions such as
 * a wrong account or pin, an expired pin, an existing account or a weak password. Several flows
 * take two calls: one requests a one-time pin, and a later call verifies it. The OTP logins and
 * BiometricLogin write the returned access token to the IAuthProvider that is also given to the
 * base class. UserInformation holds the user between steps; it is filled from a non-client sign-up
 * request or a token response and reset by ClearUserInformation.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Plugin.DeviceInfo;

using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.Api.Registration;

namespace CaltaZo.Mobile.Services.Api.Registration
{
    /// <summary>
    /// Every endpoint method is virtual, so each one can be overridden on its own.
    /// </summary>
    public class RegistrationService : AuthenticatedHttpService
    {
        /// <summary>
        /// Kept as well as being passed to the base constructor, so that login methods can write
        /// the access token and expiry to it.
        /// </summary>
        private readonly IAuthProvider _authProvider;
        /// <summary>
        /// ClearUserInformation replaces this object as a whole, but both SetUserInformation
        /// overloads change it in place, so a reference taken earlier will not see a clear.
        /// </summary>
        public UserInformation UserInformation { get; private set; }

        #region Constructors
        public RegistrationService(IAuthProvider authProvider) : base(authProvider)
        {
            _authProvider = authProvider;
            // Starts non-null, so the SetUserInformation overloads can assign fields without
            // checking for null.
            UserInformation = new UserInformation();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Swaps in a new object instead of clearing fields, so AccountId goes back to Guid.Empty
        /// and every flag goes back to false.
        /// </summary>
        public void ClearUserInformation()
        {
            UserInformation = new UserInformation();
        }

        /// <summary>
        /// Copies the account id and the sign-up fields, including the password, from a non-client
        /// request. IsAuthenticated, IsRegistered and the other flags keep their current values.
        /// </summary>
        public void SetUserInformation(Guid accountId, RegisterNonClientRequest info)
        {
            UserInformation.AccountId = accountId;
            UserInformation.FirstName = info.FirstName;
            UserInformation.LastName = info.LastName;
            UserInformation.IdNumber = info.IdNumber;
            UserInformation.ContactNumber = info.ContactNumber;
            UserInformation.Email = info.Email;
            UserInformation.Password = info.Password;
        }

        /// <summary>
        /// Marks the user as authenticated after a token response. IsRegistered is the inverse of
        /// RegistrationRequired, so a response with RegistrationRequired true leaves IsRegistered
        /// false.
        /// </summary>
        public void SetUserInformation(TokenResponse tokenResponse)
        {
            UserInformation.IsAuthenticated = true;
            // Guid.Parse throws if AuthCode is null or not a GUID, and IsAuthenticated has already
            // been set to true when that happens.
            UserInformation.AccountId = Guid.Parse(tokenResponse.AuthCode);
            UserInformation.IsRegistered = !tokenResponse.RegistrationRequired;
        }

        /// <summary>
        /// Looks up the contacts on a policy number. A 404 becomes InvalidAccountOrPinException and
        /// a 409 becomes AccountAlreadyExistsException; other codes pass through this handler
        /// without throwing.
        /// </summary>
        public virtual async Task<List<Contact>> PolicyNumberLoginGetContacts(string policyNumber)
        {
            return await PostAsync<List<Contact>>(
                "login/client/policy-number",
                new FetchContactsForPolicyNumberRequest(policyNumber),
                handleErrorStatusCode: (statusCode, body) => 
                {
                    switch (statusCode)
                    {
                        case HttpStatusCode.NotFound:   throw new InvalidAccountOrPinException();
                        case HttpStatusCode.Conflict:   throw new AccountAlreadyExistsException();
                    }
                });
        }

        /// <summary>
        /// Requests a login pin for a policy number, and a 404 surfaces as KeyNotFoundException.
        /// </summary>
        public virtual async Task<CreateLoginOtpResponse> PolicyNumberLoginCreateOtp(CreateLoginOtpRequest request)
        {
            return await PostAsync<CreateLoginOtpResponse>(
                "otp/policy/login",
                request,
                handleErrorStatusCode: (statusCode, body) => 
                {
                    switch (statusCode)
                    {
                        case HttpStatusCode.NotFound: throw new KeyNotFoundException();
                    }
                });
        }

        /// <summary>
        /// No error handler is passed, so this call adds no status mapping of its own; the same
        /// holds for the next two calls.
        /// </summary>
        public virtual async Task<GetMaskedContactByIdNumberResponse> IdNumberLoginGetContact(GetMaskedContactByIdNumberRequest request)
        {
            return await PostAsync<GetMaskedContactByIdNumberResponse>("otp/contacts/id-number", request);
        }

        public virtual async Task<CreateLoginOtpResponse> IdNumberLoginCreateOtp(CreateLoginOtpRequest request)
        {
            return await PostAsync<CreateLoginOtpResponse>("otp/rsa-id/login", request);
        }

        public virtual async Task<CreateLoginOtpResponse> CreateOutIdCreateOtp(CreateLoginOtpRequest request)
        {
            return await PostAsync<CreateLoginOtpResponse>("otp/register/account", request);
        }

        /// <summary>
        /// Verifies a login pin and stores the token. policyLogin picks the endpoint: true posts to
        /// login/policy/otp, and false, the default, posts to login/rsa-id/otp. Unlike
        /// BiometricLogin, this leaves UserInformation unchanged.
        /// </summary>
        public virtual async Task<TokenResponse> IdPolicyNumberLoginVerifyOtp(LoginWithOtpRequest request, bool policyLogin = false)
        {
            var url = policyLogin ? "login/policy/otp" : "login/rsa-id/otp";

            var response = await PostAsync<TokenResponse>(
                url,
                request,
                handleErrorStatusCode: (statusCode, body) => HandleOtpErrorStatusCode(statusCode));

            _authProvider.AccessToken = response.AccessToken;
            // The expiry comes from the local clock when the response arrives plus ExpiresIn
            // seconds; for example, an ExpiresIn of 3600 gives one hour from that moment.
            _authProvider.ExpiryDate = System.DateTime.Now.AddSeconds(response.ExpiresIn);
            return response;
        }

        /// <summary>
        /// Verifies the pin for a new account at login/register/otp and stores the token and expiry
        /// in the same way as IdPolicyNumberLoginVerifyOtp.
        /// </summary>
        public virtual async Task<TokenResponse> CreateOutIdLoginVerifyOtp(LoginWithOtpRequest request, bool policyLogin = false)
        {
            var response = await PostAsync<TokenResponse>(
                "login/register/otp",
                request,
                handleErrorStatusCode: (statusCode, body) => HandleOtpErrorStatusCode(statusCode));

            _authProvider.AccessToken = response.AccessToken;
            _authProvider.ExpiryDate = System.DateTime.Now.AddSeconds(response.ExpiresIn);
            return response;
        }

        /// <summary>
        /// Starts client registration by requesting a pin.
        /// </summary>
        public virtual async Task<RegisterClientResponse> RegisterClientCreateOtp(RegisterClientRequest request)
        {
            return await PostAsync<RegisterClientResponse>(
                "register/client/otp",
                request,
                handleErrorStatusCode: (statusCode, body) =>
                {
                    // Checked before the shared mapping, so a 409 reports an existing account
                    // instead of falling through HandleOtpErrorStatusCode, which would not throw
                    // for it.
                    if (statusCode == HttpStatusCode.Conflict)
                        throw new AccountAlreadyExistsException();
                    HandleOtpErrorStatusCode(statusCode);
                });
        }

        /// <summary>
        /// Unlike the create call, the resend has no error handler.
        /// </summary>
        public virtual async Task<RegisterClientResponse> RegisterClientResendOtp(RegisterClientResendOtpRequest request)
        {
            return await PostAsync<RegisterClientResponse>("register/client/resend/otp", request);
        }

        /// <summary>
        /// Confirms client registration. The body is read as object and discarded, so the caller
        /// learns the outcome only through completion or an exception.
        /// </summary>
        public virtual async Task RegisterClientVerifyOtp(ConfirmRegisterClientRequest request)
        {
            await PostAsync<object>(
                "register/client/confirm",
                request,
                handleErrorStatusCode: (statusCode, body) => HandleOtpErrorStatusCode(statusCode));
        }

        /// <summary>
        /// Asks for a call back about wrong contact details, and only a 404 is mapped, to
        /// KeyNotFoundException.
        /// </summary>
        public virtual async Task<IncorrectContactDetailsResponse> SendCallMeBackRequest(IncorrectContactDetailsRequest request)
        {
            return await PostAsync<IncorrectContactDetailsResponse>(
                "registration/incorrect-contact-details",
                request,
                handleErrorStatusCode: (statusCode, body) =>
                {
                    if (statusCode == HttpStatusCode.NotFound)
                        throw new KeyNotFoundException();
                });
        }

        /// <summary>
        /// Logs in with stored biometric values. Both strings must be GUIDs, or Guid.Parse throws
        /// before any request is sent.
        /// </summary>
        public virtual async Task<TokenResponse> BiometricLogin(string fingerprintToken, string identityKey)
        {
            // The device id comes from the device info plugin, and a refresh token is requested on
            // every biometric login.
            var request = new LoginWithBiometricTokenRequest
            {
                BiometricToken = Guid.Parse(fingerprintToken),
                IdentityKey = Guid.Parse(identityKey),
                DeviceId = CrossDeviceInfo.Current.Id,
                GenerateRefreshToken = true
            };

            var response = await PostAsync<TokenResponse>(
                "login/biometric",
                request,
                handleErrorStatusCode: (statusCode, body) => {
                    // The body of a 403 is parsed as LogonFailureResponse, so its reason, message
                    // and account id reach the caller inside LogonFailureException.
                    if (statusCode == HttpStatusCode.Forbidden) {
                        var responseError = DeserializeJson<LogonFailureResponse>(body);
                        throw new LogonFailureException(responseError.Reason, responseError.Message, responseError.AccountId);
                    }
                });

            // Only the access token goes to the provider here. SetUserInformation then marks the
            // user as authenticated and parses AuthCode as a GUID.
            _authProvider.AccessToken = response.AccessToken;
            SetUserInformation(response);
            return response;
        }

        /// <summary>
        /// Starts non-client registration. A 409 means the account exists, a 412 raises
        /// PasswordComplexityException, and every other code goes through the shared OTP mapping.
        /// </summary>
        public virtual async Task<RegisterNonClientResponse> RegisterNonClientCreateOtp(RegisterNonClientRequest request)
        {
            return await PostAsync<RegisterNonClientResponse>(
                "register/non-client/otp",
                request,
                handleErrorStatusCode: (statusCode, body) =>
                {
                    switch (statusCode)
                    {
                        case HttpStatusCode.Conflict:
                            throw new AccountAlreadyExistsException();

                        case HttpStatusCode.PreconditionFailed:
                            throw new PasswordComplexityException();

                        default:
                            HandleOtpErrorStatusCode(statusCode);
                            break;
                    }
                });
        }

        public virtual async Task<RegisterNonClientResponse> RegisterNonClientResendOtp(RegisterNonClientResendOtpRequest request)
        {
            return await PostAsync<RegisterNonClientResponse>("register/non-client/resend/otp", request);
        }

        /// <summary>
        /// Confirms non-client registration, and, as in RegisterClientVerifyOtp, the body is
        /// discarded.
        /// </summary>
        public virtual async Task RegisterNonClientConfirm(RegisterNonClientRequestConfirm request)
        {
            await PostAsync<object>(
                "register/non-client/confirm",
                request,
                handleErrorStatusCode: (statusCode, body) => HandleOtpErrorStatusCode(statusCode));
        }

        /// <summary>
        /// Links the account as a non-client, with no error mapping.
        /// </summary>
        public virtual async Task LinkOutIdNonClient(LinkAsNonClientRequest request)
        {
            await PostAsync<object>("link/nonclient/create", request);
        }

        /// <summary>
        /// Requests the pin for linking as a client, with no error handler.
        /// </summary>
        public virtual async Task<CreateLoginOtpResponse> LinkOutIdClientCreateOtp(CreateLoginOtpRequest request)
        {
            return await PostAsync<CreateLoginOtpResponse>("link/client/create/otp", request);
        }

        /// <summary>
        /// Confirms the client link using the shared OTP mapping, and the body is discarded.
        /// </summary>
        public virtual async Task LinkOutIdClientConfirmOtp(LinkAsClientRequest request)
        {
            await PostAsync<object>(
                "link/client/create",
                request,
                handleErrorStatusCode: (statusCode, body) => HandleOtpErrorStatusCode(statusCode));
        }

        /// <summary>
        /// Only a 409 is mapped, and it is reported as AccountAlreadyExistsException.
        /// </summary>
        public virtual async Task<UpdateContactIdNumberResponse> UpdateContactIdNumber(UpdateContactIdNumberRequest request)
        {
            return await PostAsync<UpdateContactIdNumberResponse>(
                "contacts/update-contact-id-number", 
                request, 
                handleErrorStatusCode: (statusCode, body) =>
                {
                    if (statusCode == HttpStatusCode.Conflict)
                        throw new AccountAlreadyExistsException();
                });
        }

        /// <summary>
        /// The Stratos pin request has no handler of its own.
        /// </summary>
        public virtual async Task<CreateLoginOtpResponse> IdNumberStratosClientLoginCreateOtp(CreateStratosLoginOtpRequest request)
        {
            return await PostAsync<CreateLoginOtpResponse>("stratos/create/otp", request);
        }

        /// <summary>
        /// Maps errors through HandleOtpErrorStatusCode. Unlike the other verify-and-login calls,
        /// it does not write anything to the auth provider.
        /// </summary>
        public virtual async Task<StratosOtpVerifiedLoginResponse> IdNumberStratosClientLoginVerifyOtp(VerifyStratosClientOtpRequest otpRequest)
        {
            return await PostAsync<StratosOtpVerifiedLoginResponse>(
                "stratos/otp/verify",
                otpRequest,
                handleErrorStatusCode: (statusCode, body) => HandleOtpErrorStatusCode(statusCode));
        }

        /// <summary>
        /// Shared mapping for pin steps: 400, 403 and 404 all raise InvalidAccountOrPinException,
        /// 410 raises PinExpiredException, and any other code returns without throwing.
        /// </summary>
        private void HandleOtpErrorStatusCode(HttpStatusCode statusCode)
        {
            switch (statusCode)
            {
                case HttpStatusCode.BadRequest:
                case HttpStatusCode.Forbidden:
                case HttpStatusCode.NotFound:
                    throw new InvalidAccountOrPinException();

                case HttpStatusCode.Gone:
                    throw new PinExpiredException();
            }
        }

        #endregion

    }
}
